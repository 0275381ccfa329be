namespace StandIns
{
    public static partial class RestRoutes
    {
        public static void Register() { }
    }
}
