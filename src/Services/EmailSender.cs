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
        /// A new SmtpClient is made on every call, and it is not disposed.
        /// </summary>
        public Task SendEmailAsync(string email, string subject, string htmlMessage)
        {
            var smtpClient = new SmtpClient(_configuration["Smtp:Host"] ?? "smtp.gmail.com")
            {
                Port = _configuration.GetValue("Smtp:Port", 587),
                UseDefaultCredentials = false,
                Credentials = new NetworkCredential("noreply@mailer.example", "<SMTP_PASSWORD>"),
                EnableSsl = _configuration.GetValue("Smtp:EnableSsl", true),
            };

            var mailMessage = new MailMessage
            {
                From = new MailAddress("noreply@mailer.example", "mailer"),
                Subject = subject,
                Body = htmlMessage,
                IsBodyHtml = true
            };

            mailMessage.To.Add(email);
            // The task is returned without being awaited, so send failures reach the caller's
            // await.
            return smtpClient.SendMailAsync(mailMessage);
        }
    }
}
