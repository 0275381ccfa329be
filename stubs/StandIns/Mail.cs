// Stand-in for the mail server that GlobalUtility.SendEmail sends through: netDumbster's SMTP server;
// each message received is written as an .eml file to the folder in STANDINS_MAIL (default /tmp/standins-mail).
using netDumbster.smtp;

namespace StandIns
{
    public static class Mail
    {
        static SimpleSmtpServer server;

        public static void Start(int port)
        {
            string folder = Environment.GetEnvironmentVariable("STANDINS_MAIL") ?? "/tmp/standins-mail";
            Directory.CreateDirectory(folder);
            server = SimpleSmtpServer.Start(port);
            server.MessageReceived += (sender, e) =>
                File.WriteAllText(Path.Combine(folder, DateTime.Now.Ticks + ".eml"), e.Message.Data);
        }
    }
}
