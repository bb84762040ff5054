/*
 * Sends HTML email over SMTP for Identity's email sender contract. Host, port and SSL are read
 * from configuration on each send, while the sender address and credentials are fixed in code.
 */
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Identity.UI.Services;
using System.Net;
using System.Net.Mail;

namespace Razor_MVC_project.Services
{
    public class EmailSender : IEmailSender
    {
        private readonly IConfiguration _configuration;

        public EmailSender(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        /// <summary>
        /// A new SmtpClient is made on every call, and it is disposed once the mail is sent.
        /// </summary>
        public async Task SendEmailAsync(string email, string subject, string htmlMessage)
        {
            // Each Smtp key falls back when absent: for example, with no Smtp:Port the client uses
            // 587, and with no Smtp:EnableSsl it turns SSL on.
            using var smtpClient = new SmtpClient(_configuration["Smtp:Host"] ?? "smtp.gmail.com")
            {
                Port = _configuration.GetValue("Smtp:Port", 587),
                UseDefaultCredentials = false,
                Credentials = new NetworkCredential("noreply@mailer.example", "<SMTP_PASSWORD>"),
                EnableSsl = _configuration.GetValue("Smtp:EnableSsl", true),
            };

            using var mailMessage = new MailMessage
            {
                From = new MailAddress("noreply@mailer.example", "mailer"),
                Subject = subject,
                Body = htmlMessage,
                IsBodyHtml = true
            };

            // MailAddressCollection.Add parses the string, so a malformed recipient throws here
            // before any send is attempted.
            mailMessage.To.Add(email);
            // Send failures reach the caller's await.
            await smtpClient.SendMailAsync(mailMessage);
        }
    }
}
