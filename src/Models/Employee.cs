/*
 * Holds an employee's name parts, enabled flag and office; the constructor creates an empty Office
 * so its fields can be set directly.
 */
namespace DrariLix.Models
{
    public class Employee
    {
        public int EmployeeId { get; set; }
        public Office Office { get; set; }
        public string Name { get; set; }
        public string PaternalSurname { get; set; }
        public string MaternalSurname { get; set; }
        public bool Enabled { get; set; }

        public Employee()
        {
            Office = new Office();
        }
    }
}
