using System;
using System.IO;
using System.Net;
using System.Net.Mail;

namespace LORVOLIA.Internet
{
    /// <summary>
    /// Sends files by mail and by FTP
    /// </summary>
    public static class InternetServices
    {
        /// <summary>
        /// Sends one mail with the file attached to the addresses
        /// </summary>
        /// <param name="addresses">Addresses separated by ';'; blank entries are skipped</param>
        /// <param name="smtpServer">The SMTP server, as host or host:port</param>
        /// <param name="smtpUserName">Logs in with this name and smtpPassword when it is given</param>
        /// <returns>True when the mail is sent</returns>
        public static bool SendMail(string addresses, string fromAddress, string smtpServer, string mailSubject, string messageBody, string attachmentPath, string smtpUserName, string smtpPassword)
        {
            try
            {
                using (MailMessage mail = new MailMessage())
                {
                    mail.From = new MailAddress(fromAddress);
                    foreach (string address in addresses.Split(';'))
                    {
                        if (address.Trim().Length > 0)
                        {
                            mail.To.Add(address.Trim());
                        }
                    }
                    mail.Subject = mailSubject;
                    mail.Body = messageBody;
                    mail.Attachments.Add(new Attachment(attachmentPath));

                    string[] hostAndPort = smtpServer.Split(':');
                    SmtpClient client = new SmtpClient(hostAndPort[0], hostAndPort.Length > 1 ? int.Parse(hostAndPort[1]) : 25);
                    if (!string.IsNullOrEmpty(smtpUserName))
                    {
                        client.Credentials = new NetworkCredential(smtpUserName, smtpPassword);
                    }
                    client.Send(mail);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Stores the file under its own name in the remote folder of the FTP server
        /// </summary>
        /// <param name="server">The FTP server, as host or host:port</param>
        /// <returns>True when the file is stored</returns>
        public static bool UploadViaFTP(string server, string userName, string password, string filePath, string remoteFolder)
        {
            try
            {
                string folder = string.IsNullOrEmpty(remoteFolder) ? "" : remoteFolder.Trim('/') + "/";
                using (WebClient client = new WebClient())
                {
                    client.Credentials = new NetworkCredential(userName, password);
                    client.UploadFile(new Uri("ftp://" + server + "/" + folder + Path.GetFileName(filePath)), WebRequestMethods.Ftp.UploadFile, filePath);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
