/*
 * Sends one email over SMTP from five values typed at the console in a fixed order: server,
 * sender, recipient, subject and a one-line body. Any exception is caught and its message printed,
 * and both paths wait for an input line before exiting.
 */
using System;
using System.Net.Mail;

namespace Mail_Tester
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                Console.Write("SMTP server att använda: ");
                var server = Console.ReadLine();
                Console.Write("Epost adress att använda som avsändare: ");
                var from = Console.ReadLine();
                Console.Write("Epost adress att skicka till: ");
                var to = Console.ReadLine();
                Console.Write("Ämne på mailet: ");
                var subject = Console.ReadLine();
                Console.Write("Meddelande att skicka: ");
                var message = Console.ReadLine();
                // Only the host is given, so the client's default port and settings apply.
                var client = new SmtpClient(server);
                // A malformed sender or recipient address makes the MailMessage constructor throw
                // a FormatException, which the catch below reports.
                client.Send(new MailMessage(from, to, subject, message));
                Console.Write("Meddelande skickat. Tryck ner valfri tangent för att avsluta.");
                Console.ReadLine();
            }
            catch(Exception ex)
            {
                Console.Write("Följande fel uppstod: " + ex.Message + ". Tryck ner valfri tangent för att avsluta.");
                Console.ReadLine();
            }
        }
    }
}
