namespace StandIns
{
    public static partial class SoapRoutes
    {
        public static void Register() { }
    }
}
