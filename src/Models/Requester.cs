namespace DrariLix.Models
{
    /// <summary>
    /// Who asked for an incident, stored as int in incidents.RequestedBy. The code names no
    /// member; it only casts from and to int, so the numbers are those of the existing rows.
    /// </summary>
    public enum Requester
    {
    }
}
