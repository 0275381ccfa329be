namespace DrariLix.Models
{
    /// <summary>
    /// Priority of an incident and severity of an incident type, stored as int in
    /// incidents.Priority and incidenttypes.Severity. The code names no member; it only casts
    /// from and to int, so the numbers are those of the existing rows.
    /// </summary>
    public enum Priority
    {
    }
}
