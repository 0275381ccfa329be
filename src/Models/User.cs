/*
 * Application login linked to an employee, with a role and an enabled flag; as in Subaccount, the
 * Password setter hashes its input so the property holds only an MD5 digest.
 */
using System;

namespace DrariLix.Models
{
    public class User
    {
        #region ATRIBUTOS

        public String UserName { get; set; }
        public Employee Empleado { get; set; }

        private String password;
        public String Password
        {
            get
            {
                // Empty string instead of null when no password has been assigned.
                if (password != null)
                    return password;
                return "";
            }   
            set
            {
                password = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(value, "MD5");
            }
        }

        public String PasswordMD5 { get; set; }
        public String Role { get; set; }
        public bool Enabled { get; set; }

        #endregion

        #region CONSTRUCTORES Y DESTRUCTORES

        public User()
        {
            Empleado = new Employee();
        }

        public User(String UserName, Employee Empleado, String Password, String Rol,
            bool Enabled) : this()
        { 
            this.UserName = UserName;
            this.Empleado = Empleado;
            // Goes through the hashing setter, so the Password argument must be plain text;
            // passing a stored hash would hash it a second time.
            this.Password = Password;
            this.Role = Rol;
            this.Enabled = Enabled;
        }

        #endregion
    }
}
