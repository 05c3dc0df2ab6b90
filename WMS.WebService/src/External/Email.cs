/*
 * Sends warehouse notification emails over SMTP with MailKit, for document events and for script
 * results. SendEmail picks one of four private senders from the event type string. Each sender
 * first runs the database lookups, which fill this instance's public fields with SMTP settings,
 * document numbers, customer name and body text. It then builds a MimeMessage, sometimes with a
 * PDF rendered from a DevExpress report, and connects using the hidden EMAIL_SECURE_SOCKET_OPTIONS
 * setting. After sending, it stamps last_sent_date on the event's email_event_setting row. The
 * fields keep their values between calls, so the lookups must run before any subject, body or
 * recipient list is built from them.
 */
using MailKit.Net.Smtp;
using MimeKit;
using Serilog;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net;

using MailKit.Security;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.WebService.Manager.DatabaseClasses;
using WMS.Domain.Manager;
using DevExpress.XtraReports.UI;
using System.IO;
using System.Threading.Tasks;
using WMS.WebService.SupportClasses;
using System.Net.Sockets;
using WMS.Domain.Manager.Print.Domain;
using WMS.WebService.External;
using DevExpress.DataAccess.ObjectBinding;

namespace WMS.WebService.External
{
    /// <summary>
    /// Holds all per-send state in public fields rather than locals. Every send method writes the
    /// same fields, so two sends running on one shared instance overwrite each other's sender
    /// settings, document numbers and body text.
    /// </summary>
    public class Email
    {
        /// <summary>
        /// From address of every message. It is filled by getEmailParameters and stays empty until
        /// that method has read a general_setting row.
        /// </summary>
        public string _senderAddress = "";
        /// <summary>
        /// SMTP host used by every Connect call. It is loaded from the email_stmp_server column of
        /// general_setting.
        /// </summary>
        public string _smtpServer = "";
        /// <summary>
        /// User name passed to Authenticate, but only when GeneralSettings.AuthenticateUser is
        /// true.
        /// </summary>
        public string _serverUserName = "";
        /// <summary>
        /// Password passed to Authenticate together with _serverUserName. It is read as plain text
        /// from general_setting.
        /// </summary>
        public string _serverPassword = "";
        /// <summary>
        /// Stays -1 until getEmailParameters reads a general_setting row. The senders connect with
        /// whatever value it holds at that moment.
        /// </summary>
        public int _port = -1;
        /// <summary>
        /// Customer name of the document, filled by getDocumentNumber. The document and POD senders
        /// put it into the subject or the body.
        /// </summary>
        public string _customer = "";
        /// <summary>
        /// WMS document number (wms_head_number). It is the last fallback in
        /// getSelectedSubjectNumber and is used in log lines and PDF file names.
        /// </summary>
        public string _documentNumber = "";
        /// <summary>
        /// ERP number of the document head (erp_head_number). It is the second choice in
        /// getSelectedSubjectNumber for subject type 0 and the first choice for type 1.
        /// </summary>
        public string _documentErpNumber = "";
        /// <summary>
        /// ERP number of the linked picking head (picking_head.erp_head). It is the first choice
        /// for subject type 0 only.
        /// </summary>
        public string _erpNumber = "";
        /// <summary>
        /// Number chosen for the subject by getSelectedSubjectNumber. The POD sender also uses it
        /// to name its PDF attachment.
        /// </summary>
        public string _selectedNumber = "";
        /// <summary>
        /// Message text. getDocumentError may replace it with the export note, and each document
        /// sender then puts a heading in front of it. It is never reset to empty here, so a reused
        /// instance carries the earlier text into the next send.
        /// </summary>
        public string _body = "";

        /// <summary>
        /// Returns true when the chosen sender reports success. It returns false for an unknown
        /// event type, or when the sender or this dispatch throws. The three async senders are
        /// waited on with .Result, which blocks the caller until the send, including PDF rendering,
        /// has finished.
        /// </summary>
        public bool SendEmail(SendEmailData sendEmailData, string connString)
        {
            try
            {
                // string.Equals on strings compares ordinally and is case-sensitive, so the event
                // type must match these literals exactly. A null EventType throws here and is
                // caught below.
                if (sendEmailData.EventType.Equals("NEW_DOCUMENT_IN_WAITING_QUEUE"))
                {
                    return sendEmailForNewDocumentExportQueue(sendEmailData, connString);
                }
                else if(sendEmailData.EventType.Equals("POD_NOTIFY_CONTACT"))
                {
                    // The POD sender gathers recipients from five sources and sends one message to
                    // all of them. The other senders handle their addresses differently.
                    return sendEmailForNotifyPodContact(sendEmailData, connString).Result;
                }
                else if(sendEmailData.EventType.Equals("EMAIL_FOR_DOCUMENT"))
                {
                    return sendEmailForDocument(sendEmailData, connString).Result;
                }
                else if (sendEmailData.EventType.Equals("DOCUMENT_SIGNATURE_NOTIFY"))
                {
                    return sendEmailForNotifyDocumentSignature(sendEmailData, connString).Result;
                }
                else
                {
                    // An unrecognised event type ends here without sending anything and without
                    // writing a log entry.
                    return false;
                }
            }
            catch (Exception exc)
            {
                // _documentNumber may still be empty, or may hold a value from an earlier call, if
                // the failure came before getDocumentNumber ran.
                Log.Error("Email - SendEmail - dokument " + _documentNumber + ". Napaka: " + exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns true whenever no exception escapes, including when the event is disabled. Each
        /// recipient gets a separate SMTP connection and a separate copy of the same message. A
        /// failure partway through leaves the earlier recipients mailed, skips the rest and returns
        /// false.
        /// </summary>
        private bool sendEmailForNewDocumentExportQueue(SendEmailData sendEmailData, string connString)
        {
            try
            {
                // Sets a process-wide System.Net setting. It is assigned again on every send.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                string receiverAddress = "";

                // These must run before the subject and body are built. getDocumentNumber fills
                // _customer and the three numbers. getDocumentError replaces _body with the
                // document's export note, if one exists.
                getDocumentNumber(connString, sendEmailData.HeadId);
                getDocumentError(connString, sendEmailData.HeadId);

                // With no explicit list, recipients are the general receiver plus the event's
                // receiver. For example, "ops@x" + ";ev@x" gives "ops@x;ev@x". getEmailParameters
                // is called in both branches because it also loads the SMTP fields. In the else
                // branch its return value is dropped.
                if (string.IsNullOrEmpty(sendEmailData.EmailList))
                {
                    receiverAddress += getEmailParameters(connString);
                    receiverAddress += getReceiverEmailFromEmailEventSetting(connString, sendEmailData.EventType);
                }
                else
                {
                    getEmailParameters(connString);
                    receiverAddress = sendEmailData.EmailList;
                }

                // Only the Enabled flag and the subject fields of this row affect the send. The
                // receiver lookup above has already skipped disabled rows.
                EmailEventSetting emailEventSetting = new EmailEventSetting();
                using (SqlConnection connection = new SqlConnection(connString))
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        connection.Open();
                        emailEventSetting = new DbCommOther().GetEmailEventSetting(command, sendEmailData.EventType);
                    }
                }

                if (emailEventSetting.Enabled)
                {
                    // Must come after getDocumentNumber, because it chooses between the numbers
                    // that method loaded.
                    _selectedNumber = getSelectedSubjectNumber(emailEventSetting.Subject_number_type);

                    // Trim is called without a null check, so a null Subject throws and the method
                    // returns false.
                    string subject = emailEventSetting.Subject.Trim() + " - " + _selectedNumber;

                    // The heading line and the document number are placed in front of the export
                    // note text that getDocumentError loaded.
                    _body = "Nov dokument v čakalnici" + "\n" + _documentNumber + "\n" + _body;

                    // The message is built once and reused for every recipient. Only its To list
                    // changes inside the loop.
                    MimeMessage message = new MimeMessage();
                    message.From.Add(new MimeKit.MailboxAddress("", _senderAddress));
                    message.Subject = subject;
                    message.Body = new MimeKit.TextPart(_body);

                    // AuthenticateUser decides whether to log in. The hidden entry chooses the
                    // socket mode. Both are read once, before the loop.
                    GeneralSettings generalSettings = new GeneralSettings();
                    ResponseGeneralSettingHidden hiddenSettingEmailSecureSocketOption = new ResponseGeneralSettingHidden();
                    using (SqlConnection connection = new SqlConnection(connString))
                    {
                        using (SqlCommand command = connection.CreateCommand())
                        {
                            connection.Open();
                            generalSettings = new DbCommSettings().GetGeneralSettings(command);
                            hiddenSettingEmailSecureSocketOption = CommonFunctions.GetGeneralSettingHiddenEntry(command, "EMAIL_SECURE_SOCKET_OPTIONS");
                        }
                    }

                    // Empty entries, such as the one a leading ';' leaves, are skipped. Entries
                    // are not trimmed or deduplicated here, so an address listed twice receives
                    // two emails.
                    string[] addressArray = receiverAddress.Split(';');

                    for(int i=0; i < addressArray.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(addressArray[i]))
                        {
                            // Int_value 1 forces SecureSocketOptions.None, a plain connection with
                            // no TLS. A missing entry or any other value uses Auto, which lets
                            // MailKit choose TLS from the port and the server's capabilities.
                            using (var client = new SmtpClient())
                            {
                                if (hiddenSettingEmailSecureSocketOption != null && hiddenSettingEmailSecureSocketOption.Int_value == 1)
                                    client.Connect(_smtpServer, _port, MailKit.Security.SecureSocketOptions.None);
                                else
                                    client.Connect(_smtpServer, _port, MailKit.Security.SecureSocketOptions.Auto);
                                // Authentication happens after Connect and before Send, as SMTP
                                // requires.
                                if (generalSettings.AuthenticateUser)
                                    client.Authenticate(_serverUserName, _serverPassword);

                                // Clearing To first ensures each send carries exactly one
                                // recipient. The address is used as both display name and mailbox.
                                message.To.Clear();
                                message.To.Add(new MimeKit.MailboxAddress(addressArray[i], addressArray[i]));

                                // An exception here skips the remaining recipients and the
                                // timestamp update, and makes the method return false.
                                client.Send(message);
                                client.Disconnect(true);
                                Log.Information("Email - sendEmailForNewDocumentExportQueue - dokument " + _documentNumber + " v čakalnici. Poslano na " + addressArray[i]);
                            }
                        }
                    }

                    // Runs once, after all recipients have been mailed, not once per address.
                    updateEmailEventSettingLastSentDate(connString, sendEmailData.EventType);
                }
                else
                {
                    // A disabled event is logged and still counts as success for the caller.
                    Log.Information("Email - sendEmailForNewDocumentExportQueue - dokument " + _documentNumber + " (ID: " + sendEmailData.HeadId + ") nastavitev za email obveščanje ni vklopljena.");
                }

                return true;
            }
            catch(Exception exc)
            {
                Log.Error("Email - sendEmailForNewDocumentExportQueue - dokument " + _documentNumber + ". Napaka: " + exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Same per-recipient flow as the export-queue sender, but it does not call
        /// getDocumentError. On a fresh instance the body is only the heading and the document
        /// number. It always attaches a PDF rendered from the document template.
        /// </summary>
        private async Task<bool> sendEmailForNotifyDocumentSignature(SendEmailData sendEmailData, string connString)
        {
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                string receiverAddress = "";

                getDocumentNumber(connString, sendEmailData.HeadId);

                if (string.IsNullOrEmpty(sendEmailData.EmailList))
                {
                    receiverAddress += getEmailParameters(connString);
                    receiverAddress += getReceiverEmailFromEmailEventSetting(connString, sendEmailData.EventType);
                }
                else
                {
                    getEmailParameters(connString);
                    receiverAddress = sendEmailData.EmailList;
                }

                EmailEventSetting emailEventSetting = new EmailEventSetting();
                using (SqlConnection connection = new SqlConnection(connString))
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        connection.Open();
                        emailEventSetting = new DbCommOther().GetEmailEventSetting(command, sendEmailData.EventType);
                    }
                }

                if (emailEventSetting.Enabled)
                {
                    _selectedNumber = getSelectedSubjectNumber(emailEventSetting.Subject_number_type);

                    // The null-conditional operators turn a missing subject into " - " followed by
                    // the number, instead of throwing. emailEventSetting itself was already
                    // dereferenced on the Enabled check above.
                    string subject = emailEventSetting?.Subject?.Trim() + " - " + _selectedNumber;

                    _body = "Podpisan dokument" + "\n" + _documentNumber + "\n" + _body;

                    MimeMessage message = new MimeMessage();
                    message.From.Add(new MimeKit.MailboxAddress("", _senderAddress));
                    message.Subject = subject;

                    var builder = new BodyBuilder();
                    builder.TextBody = _body;

                    // getPdfByEventType returns an empty array when rendering fails. That empty
                    // array is still attached here as a zero-byte PDF.
                    byte[] labelPdfData = await getPdfByEventType(connString, sendEmailData.HeadId, sendEmailData.EventType);
                    PackageDeliveryMethods temp = new PackageDeliveryMethods();
                    // The attachment is named after the WMS document number, not after
                    // _selectedNumber.
                    builder.Attachments.Add(_documentNumber + ".pdf", labelPdfData, new ContentType("application", "pdf"));

                    // ToMessageBody combines the text body and the attachment into one multipart
                    // body.
                    message.Body = builder.ToMessageBody();

                    GeneralSettings generalSettings = new GeneralSettings();
                    ResponseGeneralSettingHidden hiddenSettingEmailSecureSocketOption = new ResponseGeneralSettingHidden();
                    using (SqlConnection connection = new SqlConnection(connString))
                    {
                        using (SqlCommand command = connection.CreateCommand())
                        {
                            connection.Open();
                            generalSettings = new DbCommSettings().GetGeneralSettings(command);
                            hiddenSettingEmailSecureSocketOption = CommonFunctions.GetGeneralSettingHiddenEntry(command, "EMAIL_SECURE_SOCKET_OPTIONS");
                        }
                    }

                    string[] addressArray = receiverAddress.Split(';');

                    for(int i=0; i < addressArray.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(addressArray[i]))
                        {
                            using (var client = new SmtpClient())
                            {
                                if (hiddenSettingEmailSecureSocketOption != null && hiddenSettingEmailSecureSocketOption.Int_value == 1)
                                    client.Connect(_smtpServer, _port, MailKit.Security.SecureSocketOptions.None);
                                else
                                    client.Connect(_smtpServer, _port, MailKit.Security.SecureSocketOptions.Auto);
                                if (generalSettings.AuthenticateUser)
                                    client.Authenticate(_serverUserName, _serverPassword);

                                message.To.Clear();
                                message.To.Add(new MimeKit.MailboxAddress(addressArray[i], addressArray[i]));

                                client.Send(message);
                                client.Disconnect(true);
                                Log.Information("Email - sendEmailForNotifyDocumentSignature - dokument " + _documentNumber + " podpisan. Poslano na " + addressArray[i]);
                            }
                        }
                    }

                    updateEmailEventSettingLastSentDate(connString, sendEmailData.EventType);
                }
                else
                {
                    Log.Information("Email - sendEmailForNotifyDocumentSignature - dokument " + _documentNumber + " (ID: " + sendEmailData.HeadId + ") nastavitev za email obveščanje ni vklopljena.");
                }
                return true;
            }
            catch (Exception exc)
            {
                Log.Error("Email - sendEmailForNotifyDocumentSignature - dokument " + _documentNumber + ". Napaka: " + exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Builds the widest recipient list of the four senders, removes duplicates, and sends a
        /// single message with all recipients in To over one SMTP connection. Returns true when
        /// nothing throws, including when the event is disabled or there are no recipients.
        /// </summary>
        private async Task<bool> sendEmailForNotifyPodContact(SendEmailData sendEmailData, string connString)
        {
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                // The PDF is rendered before the document lookup. A rendering failure is only
                // logged and yields an empty array, so the email can still go out without an
                // attachment.
                byte[] pdf = await getPdfByEventType(connString, sendEmailData.HeadId, sendEmailData.EventType);

                string receiverAddress = "";

                getDocumentNumber(connString, sendEmailData.HeadId);
                getDocumentError(connString, sendEmailData.HeadId);

                // Each helper returns "" or a value with a leading ';', so the results chain
                // safely. For example, "ops@x" + ";ev@x" + ";pod@x" + ";cust@x" + ";pick@x" gives
                // "ops@x;ev@x;pod@x;cust@x;pick@x".
                if (string.IsNullOrEmpty(sendEmailData.EmailList))
                {
                    receiverAddress += getEmailParameters(connString);
                    receiverAddress += getReceiverEmailFromEmailEventSetting(connString, sendEmailData.EventType);
                    receiverAddress += getReceiverEmailFromPOD(connString, sendEmailData.HeadId);
                    receiverAddress += getCustomerEmail(connString, sendEmailData.HeadId);
                    receiverAddress += getPickingDeliveryEmail(connString, sendEmailData.HeadId);
                }
                else
                {
                    getEmailParameters(connString);
                    receiverAddress = sendEmailData.EmailList;
                }

                EmailEventSetting emailEventSetting = new EmailEventSetting();
                using (SqlConnection connection = new SqlConnection(connString))
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        connection.Open();
                        emailEventSetting = new DbCommOther().GetEmailEventSetting(command, sendEmailData.EventType);
                    }
                }

                if (emailEventSetting.Enabled)
                {
                    _selectedNumber = getSelectedSubjectNumber(emailEventSetting.Subject_number_type);
                    // Duplicates from overlapping sources, such as the same address as both POD
                    // contact and customer, collapse to one entry. The explicit list is
                    // deduplicated as well.
                    receiverAddress = removeDuplicateEmailAddress(receiverAddress);
                    string subject = emailEventSetting.Subject.Trim() + " - " + _selectedNumber;

                    // Uses the customer name loaded by getDocumentNumber, followed by the export
                    // note from getDocumentError.
                    _body = "Novo potrdilo o dostavi za stranko " + _customer + "\n" + _body;

                    MimeMessage message = new MimeMessage();
                    message.From.Add(new MimeKit.MailboxAddress("", _senderAddress));
                    message.Subject = subject;

                    var builder = new BodyBuilder();
                    builder.TextBody = _body;
                    // The PDF is attached only when rendering produced bytes. It is named after
                    // the subject number rather than the WMS number.
                    if(pdf.Length > 0)
                        builder.Attachments.Add(_selectedNumber + ".pdf", pdf, new ContentType("application", "pdf"));
                    message.Body = builder.ToMessageBody();

                    // The addresses string is built only for the log lines below.
                    string addresses = "";
                    string[] addressArray = receiverAddress.Split(';');
                    for (int i = 0; i < addressArray.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(addressArray[i]))
                        {
                            message.To.Add(new MimeKit.MailboxAddress(addressArray[i], addressArray[i]));
                            addresses += addressArray[i] + ";";
                        }
                    }

                    GeneralSettings generalSettings = new GeneralSettings();
                    ResponseGeneralSettingHidden hiddenSettingEmailSecureSocketOption = new ResponseGeneralSettingHidden();
                    using (SqlConnection connection = new SqlConnection(connString))
                    {
                        using (SqlCommand command = connection.CreateCommand())
                        {
                            connection.Open();
                            generalSettings = new DbCommSettings().GetGeneralSettings(command);
                            hiddenSettingEmailSecureSocketOption = CommonFunctions.GetGeneralSettingHiddenEntry(command, "EMAIL_SECURE_SOCKET_OPTIONS");
                        }
                    }

                    // With an empty To list, nothing is sent and last_sent_date is not stamped,
                    // yet the method still returns true.
                    if (message.To.Count > 0)
                    {
                        using (var client = new SmtpClient())
                        {
                            if (hiddenSettingEmailSecureSocketOption != null && hiddenSettingEmailSecureSocketOption.Int_value == 1)
                                client.Connect(_smtpServer, _port, MailKit.Security.SecureSocketOptions.None);
                            else
                                client.Connect(_smtpServer, _port, MailKit.Security.SecureSocketOptions.Auto);
                            if (generalSettings.AuthenticateUser)
                                client.Authenticate(_serverUserName, _serverPassword);

                            client.Send(message);
                            client.Disconnect(true);

                            // The send itself is the same either way. Only the log wording
                            // changes, and a Manager send also records the user id.
                            if (sendEmailData.IsSentFromManager)
                            {
                                Log.Information($"Email - sendEmailForNotifyPodContact - dokument {_documentNumber} (ID: {sendEmailData.HeadId}) poslan iz Managerja (uporabnik: {sendEmailData.UserId}). Poslano na {addresses}");
                            }
                            else
                            {
                                Log.Information("Email - sendEmailForNotifyPodContact - dokument " + _documentNumber + " (ID: " + sendEmailData.HeadId + ") je bil podpisan in prevzet. Poslano na " + addresses);
                            }
                        }

                        updateEmailEventSettingLastSentDate(connString, sendEmailData.EventType);
                    }
                    else
                    {
                        Log.Information("Email - sendEmailForNotifyPodContact - dokument " + _documentNumber + " (ID: " + sendEmailData.HeadId + ") nima naslovnikov za pošiljanje.");
                    }
                }
                else
                {
                    Log.Information("Email - sendEmailForNotifyPodContact - dokument " + _documentNumber + " (ID: " + sendEmailData.HeadId + ") nastavitev za email obveščanje ni vklopljena.");
                }

                return true;
            }
            catch (Exception exc)
            {
                Log.Error("Email - sendEmailForNotifyPodContact - dokument " + _documentNumber + ". Napaka: " + exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Picks the number shown in the subject. Type 0 prefers the picking ERP number, then the
        /// document ERP number, then the WMS number. Type 1 prefers the document ERP number, then
        /// the WMS number. Any other value uses the WMS number. For example, type 0 with _erpNumber
        /// "" and _documentErpNumber "E-7" returns "E-7".
        /// </summary>
        private string getSelectedSubjectNumber(int subject_number_type)
        {
            if (subject_number_type == 0)
            {
                // Both null and empty mean the number is absent, so the next candidate is tried.
                if (_erpNumber != null && _erpNumber != "")
                    return _erpNumber;
                else if (_documentErpNumber != null && _documentErpNumber != "")
                    return _documentErpNumber;
                else
                    return _documentNumber;
            }
            else if (subject_number_type == 1)
            {
                if (_documentErpNumber != null && _documentErpNumber != "")
                    return _documentErpNumber;
                else
                    return _documentNumber;
            }
            else
            {
                return _documentNumber;
            }
        }

        /// <summary>
        /// Unlike the other document senders, this one never reads email_event_setting's Enabled
        /// flag. It sends whenever at least one recipient exists, and still stamps last_sent_date.
        /// Recipients are the general receiver, the event receiver and the customer (or payer)
        /// email, deduplicated and sent in one message.
        /// </summary>
        private async Task<bool> sendEmailForDocument(SendEmailData sendEmailData, string connString)
        {
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                byte[] pdf = await getPdfByEventType(connString, sendEmailData.HeadId, sendEmailData.EventType);

                string receiverAddress = "";

                // getDocumentError is not called, so _body keeps whatever text it held before this
                // send.
                getDocumentNumber(connString, sendEmailData.HeadId);

                if (string.IsNullOrEmpty(sendEmailData.EmailList))
                {
                    receiverAddress += getEmailParameters(connString);
                    receiverAddress += getReceiverEmailFromEmailEventSetting(connString, sendEmailData.EventType);
                    receiverAddress += getCustomerEmail(connString, sendEmailData.HeadId);
                }
                else
                {
                    getEmailParameters(connString);
                    receiverAddress = sendEmailData.EmailList;
                }
                // Deduplication also covers an explicit EmailList, unlike the export-queue and
                // signature senders.
                receiverAddress = removeDuplicateEmailAddress(receiverAddress);
                // A fixed subject format that ignores the event's configured subject. For example,
                // document "W-12" for "Acme" gives "WMS - Dokument - W-12 - Acme".
                string subject = "WMS - Dokument - " + _documentNumber + " - " + _customer;
                _body = "Dokument za " + _customer + "\n" + _body;

                MimeMessage message = new MimeMessage();
                message.From.Add(new MimeKit.MailboxAddress("", _senderAddress));
                message.Subject = subject;

                var builder = new BodyBuilder();
                builder.TextBody = _body;
                // A zero-length result means rendering failed or found no layout, so the message
                // goes out without an attachment.
                if (pdf.Length > 0)
                    builder.Attachments.Add(_documentNumber + ".pdf", pdf, new ContentType("application", "pdf"));
                message.Body = builder.ToMessageBody();

                string addresses = "";
                string[] addressArray = receiverAddress.Split(';');
                for (int i = 0; i < addressArray.Length; i++)
                {
                    if (!string.IsNullOrEmpty(addressArray[i]))
                    {
                        message.To.Add(new MimeKit.MailboxAddress(addressArray[i], addressArray[i]));
                        addresses += addressArray[i] + ";";
                    }
                }

                GeneralSettings generalSettings = new GeneralSettings();
                ResponseGeneralSettingHidden hiddenSettingEmailSecureSocketOption = new ResponseGeneralSettingHidden();
                using (SqlConnection connection = new SqlConnection(connString))
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        connection.Open();
                        generalSettings = new DbCommSettings().GetGeneralSettings(command);
                        hiddenSettingEmailSecureSocketOption = CommonFunctions.GetGeneralSettingHiddenEntry(command, "EMAIL_SECURE_SOCKET_OPTIONS");
                    }
                }

                if (message.To.Count > 0)
                {
                    using (var client = new SmtpClient())
                    {
                        if (hiddenSettingEmailSecureSocketOption != null && hiddenSettingEmailSecureSocketOption.Int_value == 1)
                            client.Connect(_smtpServer, _port, MailKit.Security.SecureSocketOptions.None);
                        else
                            client.Connect(_smtpServer, _port, MailKit.Security.SecureSocketOptions.Auto);
                        if (generalSettings.AuthenticateUser)
                            client.Authenticate(_serverUserName, _serverPassword);

                        client.Send(message);
                        client.Disconnect(true);

                        // Only Manager-initiated sends write a success log entry. Other successful
                        // sends are not logged.
                        if (sendEmailData.IsSentFromManager)
                        {
                            Log.Information($"Email - sendEmailForDocument - dokument {_documentNumber} (ID: {sendEmailData.HeadId}) poslan iz Managerja (uporabnik: {sendEmailData.UserId}). Poslano na {addresses}");
                        }
                    }
                    // Runs only when a message was actually sent.
                    updateEmailEventSettingLastSentDate(connString, sendEmailData.EventType);
                }
                else
                {
                    Log.Information("Email - sendEmailForDocument - dokument " + _documentNumber + " (ID: " + sendEmailData.HeadId + ") nima naslovnikov za pošiljanje.");
                }
                    
                return true;
            }
            catch (Exception exc)
            {
                Log.Error("Email - sendEmailForDocument - dokument " + _documentNumber + ". Napaka: " + exc.Message);
                return false;
            }
        }
        /// <summary>
        /// Emails a script's result file as an xlsx attachment to the addresses in
        /// emailProcedureSetting.Email. getEmailParameters is called only for its side effect of
        /// loading SMTP settings, so the general receiver is not added. Returns true when nothing
        /// throws, including when there are no recipients. No last_sent_date is updated.
        /// </summary>
        public async Task<bool> sendEmailForProcedure(EmailProcedureSetting emailProcedureSetting, string connString, string filePath)
        {
            // Declared outside the try so the catch block can close the file when a later step
            // throws.
            FileStream fileStream = null;
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                string receiverAddress = emailProcedureSetting.Email;

                getEmailParameters(connString);

                // Deduplication compares entries before they are trimmed. "a@x; a@x" keeps both
                // entries, because " a@x" differs from "a@x". The loop below then trims both, so
                // the address appears twice in To.
                receiverAddress = removeDuplicateEmailAddress(receiverAddress);
                string subject = "WMS - Skripta - " + emailProcedureSetting.Event;
                _body = "Rezultat skripte " + emailProcedureSetting.Event;

                MimeMessage message = new MimeMessage();
                message.From.Add(new MimeKit.MailboxAddress("", _senderAddress));
                message.Subject = subject;

                var builder = new BodyBuilder();
                builder.TextBody = _body;
                // The stream must stay open until Send, because MimeContent reads the file content
                // when the message is written out. It is closed only after sending.
                fileStream = File.OpenRead(filePath);
                // The content type is the standard xlsx MIME type. The file is base64-encoded and
                // always named result.xlsx, whatever name filePath has.
                var attachment = new MimePart("application", "vnd.openxmlformats-officedocument.spreadsheetml.sheet")
                {
                    Content = new MimeContent(fileStream, ContentEncoding.Default),
                    ContentDisposition = new ContentDisposition(ContentDisposition.Attachment),
                    ContentTransferEncoding = ContentEncoding.Base64,
                    FileName = "result.xlsx"
                };
                builder.Attachments.Add(attachment);

                message.Body = builder.ToMessageBody();

                string[] addressArray = receiverAddress.Split(';');
                for (int i = 0; i < addressArray.Length; i++)
                {
                    if (!string.IsNullOrEmpty(addressArray[i]))
                    {
                        // Only this sender trims addresses before adding them.
                        string address = addressArray[i].Trim();
                        message.To.Add(new MimeKit.MailboxAddress(address, address));
                    }
                }

                GeneralSettings generalSettings = new GeneralSettings();
                ResponseGeneralSettingHidden hiddenSettingEmailSecureSocketOption = new ResponseGeneralSettingHidden();
                using (SqlConnection connection = new SqlConnection(connString))
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        connection.Open();
                        generalSettings = new DbCommSettings().GetGeneralSettings(command);
                        hiddenSettingEmailSecureSocketOption = CommonFunctions.GetGeneralSettingHiddenEntry(command, "EMAIL_SECURE_SOCKET_OPTIONS");
                    }
                }

                if (message.To.Count > 0)
                {
                    using (var client = new SmtpClient())
                    {
                        if (hiddenSettingEmailSecureSocketOption != null && hiddenSettingEmailSecureSocketOption.Int_value == 1)
                            client.Connect(_smtpServer, _port, MailKit.Security.SecureSocketOptions.None);
                        else
                            client.Connect(_smtpServer, _port, MailKit.Security.SecureSocketOptions.Auto);
                        if (generalSettings.AuthenticateUser)
                            client.Authenticate(_serverUserName, _serverPassword);

                        client.Send(message);
                        client.Disconnect(true);

                        Log.Information($"Email - sendEmailForProcedure - procedure {emailProcedureSetting.ProcedureName} (ID: {emailProcedureSetting.Id}).");
                    }
                }
                else
                {
                    Log.Information($"Email - sendEmailForProcedure - procedure {emailProcedureSetting.ProcedureName} (ID: {emailProcedureSetting.Id}) nima naslovnikov za pošiljanje.");
                }

                // Reached after a send or after the no-recipients branch, so the file is closed on
                // both success paths.
                fileStream.Close();
                return true;
            }
            catch (Exception exc)
            {
                // The stream is null when the failure happened before File.OpenRead, hence the
                // null-conditional close.
                fileStream?.Close();
                Log.Error($"Email - sendEmailForProcedure - procedure {emailProcedureSetting.ProcedureName} (ID: {emailProcedureSetting.Id}). ERROR: {exc.Message}");
                return false;
            }
        }
        /// <summary>
        /// Sets last_sent_date to the database server's current time for every email_event_setting
        /// row whose event matches. Query errors are logged and swallowed. A failure in
        /// connection.Open sits outside the try and propagates to the calling sender, which then
        /// returns false.
        /// </summary>
        public void updateEmailEventSettingLastSentDate(string connString, string emailEventSetting)
        {
            using (SqlConnection connection = new SqlConnection(connString))
            {
                using (SqlCommand command = connection.CreateCommand())
                {
                    connection.Open();
                    try
                    {
                        command.CommandText = "UPDATE email_event_setting SET last_sent_date = GETDATE() WHERE event = @event";

                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@event", emailEventSetting);

                        command.ExecuteNonQuery();
                    }
                    catch (Exception exc)
                    {
                        Log.Error("Email - updateEmailEventSettingLastSentDate - " + exc.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Loads the SMTP settings from the first general_setting row into the instance fields and
        /// returns that row's receiver address, or "" when no row exists. When no row is found the
        /// fields keep their earlier values, so _port may stay -1.
        /// </summary>
        public string getEmailParameters(string connString)
        {
            string receiverAddress = "";
            using (SqlConnection connection = new SqlConnection(connString))
            {
                using (SqlCommand command = connection.CreateCommand())
                {
                    connection.Open();
                    try
                    {
                        command.CommandText = @"SELECT email_sender_address, email_stmp_server_username, email_stmp_server_password, email_stmp_server, email_stmp_server_port, 
                                                email_receiver_address 
                                                FROM general_setting";

                        command.Parameters.Clear();

                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                _senderAddress = DbCommHelper.GetStringFromReader(reader, "email_sender_address");

                                // receiverAddress is still "" at this point, so the first branch
                                // stores the column value as it is.
                                if (string.IsNullOrEmpty(receiverAddress))
                                    receiverAddress = DbCommHelper.GetStringFromReader(reader, "email_receiver_address");
                                else
                                    receiverAddress += ';' + DbCommHelper.GetStringFromReader(reader, "email_receiver_address");

                                _smtpServer = DbCommHelper.GetStringFromReader(reader, "email_stmp_server");
                                _serverUserName = DbCommHelper.GetStringFromReader(reader, "email_stmp_server_username");
                                _serverPassword = DbCommHelper.GetStringFromReader(reader, "email_stmp_server_password");
                                // The senders pass this value straight to Connect without checking
                                // it.
                                _port = DbCommHelper.GetIntFromReader(reader, "email_stmp_server_port");
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        Log.Error("Email - getEmailParameters - " + exc.Message);
                    }
                }
            }
            return receiverAddress;
        }
        /// <summary>
        /// Returns the email of the first enabled row for the event after a ';', as it follows the
        /// general settings' receivers, or "" when there is none or the event is disabled.
        /// </summary>
        public string getReceiverEmailFromEmailEventSetting(string connString, string emailEventSetting)
        {
            string receiverAddress = "";
            using (SqlConnection connection = new SqlConnection(connString))
            {
                using (SqlCommand command = connection.CreateCommand())
                {
                    connection.Open();
                    try
                    {
                        command.CommandText = @"SELECT email 
                                                FROM email_event_setting 
                                                WHERE event = @event AND enabled = @enabled";

                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@event", emailEventSetting);
                        command.Parameters.AddWithValue("@enabled", 1);

                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                // A DBNull email turns into "", which leaves a lone ";" that the
                                // senders' split-and-skip-empty logic ignores.
                                receiverAddress += ';' + reader["email"].ToString();
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        Log.Error("Email - getReceiverEmailFromEmailEventSetting - " + exc.Message);
                    }
                }
            }
            return receiverAddress;
        }
        /// <summary>
        /// Returns ";" followed by the contact email of the first proof-of-delivery row for the
        /// document, or "" when there is none or the query fails.
        /// </summary>
        public string getReceiverEmailFromPOD(string connString, string documentHeadId)
        {
            string receiverAddress = "";
            using (SqlConnection connection = new SqlConnection(connString))
            {
                using (SqlCommand command = connection.CreateCommand())
                {
                    connection.Open();
                    try
                    {
                        command.CommandText = @"SELECT contact_email 
                                                FROM document_head_proof_of_delivery 
                                                WHERE id_document_head = @documentHeadId";

                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@documentHeadId", documentHeadId);

                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                // A DBNull contact_email becomes an empty entry after the ';',
                                // which later splitting drops.
                                receiverAddress += ';' + reader["contact_email"].ToString();
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        Log.Error("Email - getReceiverEmailFromPOD - " + exc.Message);
                    }
                }
            }
            return receiverAddress;
        }
        /// <summary>
        /// Returns ";" followed by the receiving customer's email when it is present. Otherwise it
        /// falls back to the email of that customer's payer. It returns "" when neither is set. For
        /// example, an empty receiver email with payer "pay@x" gives ";pay@x".
        /// </summary>
        public string getCustomerEmail(string connString, string documentHeadId)
        {
            string receiverAddress = "";
            using (SqlConnection connection = new SqlConnection(connString))
            {
                using (SqlCommand command = connection.CreateCommand())
                {
                    connection.Open();
                    try
                    {
                        // The LEFT JOINs keep the document row even when it has no customer or no
                        // payer, so the two null checks below decide which email is used.
                        command.CommandText = @"SELECT Receiver.Email ReceiverEmail, Payer.Email PayerEmail FROM document_head
                                                LEFT JOIN customer receiver ON receiver.id = document_head.id_customer
                                                LEFT JOIN customer payer ON Payer.id = Receiver.id_customer_payer
                                                WHERE document_head.id = @documentHeadId";

                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@documentHeadId", documentHeadId);

                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                if (reader["ReceiverEmail"] != null && reader["ReceiverEmail"] != DBNull.Value && !string.IsNullOrEmpty(reader["ReceiverEmail"].ToString()))
                                {
                                    receiverAddress += ';' + reader["ReceiverEmail"].ToString();
                                }
                                else if (reader["PayerEmail"] != null && reader["PayerEmail"] != DBNull.Value && !string.IsNullOrEmpty(reader["PayerEmail"].ToString()))
                                {
                                    receiverAddress += ';' + reader["PayerEmail"].ToString();
                                }
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        Log.Error("Email - getCustomerEmail - " + exc.Message);
                    }
                }
            }
            return receiverAddress;
        }
        /// <summary>
        /// Returns ";" followed by the first non-null delivery email found through the document's
        /// picking links, or "". The query has no ORDER BY, so when several picking heads carry an
        /// email, which one is returned is not fixed.
        /// </summary>
        public string getPickingDeliveryEmail(string connString, string documentHeadId)
        {
            string receiverAddress = "";
            using (SqlConnection connection = new SqlConnection(connString))
            {
                using (SqlCommand command = connection.CreateCommand())
                {
                    connection.Open();
                    try
                    {
                        // Because of the IS NOT NULL filter, a document without a delivery email
                        // yields no row at all, not a row holding NULL.
                        command.CommandText = @"SELECT picking_head_delivery.email
                                                FROM document_head
                                                LEFT JOIN picking_head_link ON picking_head_link.id_document_head = document_head.id
                                                LEFT JOIN picking_head_delivery ON picking_head_delivery.id_picking_head = picking_head_link.id_picking_head
	                                                WHERE picking_head_delivery.email IS NOT NULL
	                                                AND document_head.id = @documentHeadId";

                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@documentHeadId", documentHeadId);

                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                if (reader["email"] != null && reader["email"] != DBNull.Value && !string.IsNullOrEmpty(reader["email"].ToString()))
                                {
                                    receiverAddress += ';' + reader["email"].ToString();
                                }
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        Log.Error("Email - getPickingDeliveryEmail - " + exc.Message);
                    }
                }
            }
            return receiverAddress;
        }
        /// <summary>
        /// Splits on ';', drops blank entries, keeps the first occurrence of each address in its
        /// original order, and joins the result with ';'. For example, "a@x;;b@x;a@x" becomes
        /// "a@x;b@x". Null or empty input returns "".
        /// </summary>
        private string removeDuplicateEmailAddress(string ToAddress)
        {
            string receiverAddress = "";
            if (!string.IsNullOrEmpty(ToAddress))
            {
                List<string> emailList = new List<string>();
                string[] addressArray = ToAddress.Split(';');
                for (int i = 0; i < addressArray.Length; i++)
                {
                    if (addressArray[i].Trim() != "")
                    {
                        // Contains compares strings exactly, so "A@x" and "a@x" both stay, and so
                        // do entries that differ only by surrounding spaces.
                        if (!emailList.Contains(addressArray[i]))
                            emailList.Add(addressArray[i]);
                    }
                }
                if (emailList.Count > 0)
                    receiverAddress = string.Join(";", emailList);
            }
            return receiverAddress;
        }
        /// <summary>
        /// Fills _customer, _documentNumber, _documentErpNumber and _erpNumber from the first row
        /// for the document head. When the document has several picking links, the first joined row
        /// supplies _erpNumber. When no row exists, the fields keep their earlier values.
        /// </summary>
        public void getDocumentNumber(string connString, string HeadId)
        {
            using (SqlConnection connection = new SqlConnection(connString))
            {
                using (SqlCommand command = connection.CreateCommand())
                {
                    connection.Open();
                    try
                    {
                        command.CommandText = @"SELECT customer.name, document_head.wms_head_number, document_head.erp_head_number, picking_head.erp_head
                                                FROM document_head
                                                LEFT JOIN customer ON customer.id = document_head.id_customer
														LEFT JOIN picking_head_link ON picking_head_link.id_document_head = document_head.id
														LEFT JOIN picking_head ON picking_head.id = picking_head_link.id_picking_head
                                                WHERE document_head.id = @documentHeadId";

                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@documentHeadId", HeadId);

                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                // ToString on a DBNull value yields "", so a document without a
                                // customer gets an empty name.
                                _customer = reader["name"].ToString();
                                _documentNumber = reader["wms_head_number"].ToString();
                                _documentErpNumber = DbCommHelper.GetStringFromReader(reader, "erp_head_number");
                                _erpNumber = DbCommHelper.GetStringFromReader(reader, "erp_head");
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        Log.Error("Email - getCustomer - " + exc.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Replaces _body with the first export note message for the document. When there is no
        /// note, _body is left unchanged rather than cleared. Only the export-queue and POD senders
        /// call this.
        /// </summary>
        public void getDocumentError(string connString, string documentHeadId)
        {
            using (SqlConnection connection = new SqlConnection(connString))
            {
                using (SqlCommand command = connection.CreateCommand())
                {
                    connection.Open();
                    try
                    {
                        command.CommandText = @"SELECT message 
                                                FROM document_export_note
                                                WHERE id_document_head = @documentHeadId";

                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@documentHeadId", documentHeadId);

                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                _body = reader["message"].ToString();
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        Log.Error("Email - getDocumentError - " + exc.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Renders the event's report layout to PDF bytes. It returns an empty array when no layout
        /// is available or when any step throws, so callers check Length rather than null. An event
        /// type outside the three handled ones is rendered without a data source.
        /// </summary>
        public async Task<byte[]> getPdfByEventType(string connString, string documentHeadId, string eventType)
        {
            byte[] pdf = new byte[] { };
            try
            {
                // Null here means the layout lookup threw. For an unknown event type the lookup
                // returns a blank report instead.
                XtraReport report = getReportLayoutByEventType(connString, documentHeadId, eventType);
                if(report != null)
                {
                    var odsPrintParams = new ObjectDataSource();

                    if (eventType.Equals("POD_NOTIFY_CONTACT"))
                    {
                        // getPodFullData returns null on a database error. That null then becomes
                        // the data source, and the report renders without data.
                        ProofOfDeliveryPrintData printParams = await getPodFullData(connString, documentHeadId);

                        // The second assignment replaces the type with the filled object, so the
                        // report binds to that instance's values.
                        odsPrintParams.DataSource = typeof(ProofOfDeliveryPrintData);
                        odsPrintParams.Name = "proofOfDeliveryPrintData";
                        odsPrintParams.DataSource = printParams;
                    }
                    else if (eventType.Equals("EMAIL_FOR_DOCUMENT"))
                    {
                        // Convert.ToInt32 throws on a non-numeric id. The catch below turns that
                        // into an empty PDF.
                        DocumentPrintData printParams = await getDocumentFullData(connString, Convert.ToInt32(documentHeadId));

                        odsPrintParams.DataSource = typeof(DocumentPrintData);
                        odsPrintParams.Name = "objectDataSource1";
                        odsPrintParams.DataSource = printParams;
                    }
                    else if (eventType.Equals("DOCUMENT_SIGNATURE_NOTIFY"))
                    {
                        DocumentPrintData printParams = await getDocumentFullData(connString, Convert.ToInt32(documentHeadId));

                        odsPrintParams.DataSource = typeof(DocumentPrintData);
                        odsPrintParams.Name = "objectDataSource1";
                        odsPrintParams.DataSource = printParams;
                    }
                    report.DataSource = odsPrintParams; 
                    MemoryStream ms = new MemoryStream();
                    // CreateDocument builds the pages from the bound data. ExportToPdf then writes
                    // them into the memory stream, and ToArray copies the bytes out.
                    report.CreateDocument();
                    report.ExportToPdf(ms);
                    pdf = ms.ToArray();
                }
            }
            catch (Exception exc)
            {
                Log.Error("Email - getPdfByEventType - " + exc.Message);
            }
            return pdf;
        }

        /// <summary>
        /// Maps the event to a print template type: 1 for POD, 2 for document and signature, 0 for
        /// anything else. It loads the default template's stored layout, or falls back to a
        /// built-in template class when none is stored. It returns null only when an exception was
        /// caught.
        /// </summary>
        public XtraReport getReportLayoutByEventType(string connString, string documentHeadId, string eventType)
        {
            XtraReport reportLayout = new XtraReport();
            object d = null;
            using (SqlConnection connection = new SqlConnection(connString))
            {
                using (SqlCommand command = connection.CreateCommand())
                {
                    connection.Open();
                    try
                    {
                        // An unrecognised event keeps type 0. If no stored layout exists for that
                        // type, the initial empty XtraReport is returned.
                        int type = 0;
                        if (eventType.Equals("POD_NOTIFY_CONTACT"))
                        {
                            type = 1;
                        }
                        else if (eventType.Equals("EMAIL_FOR_DOCUMENT"))
                        {
                            type = 2;
                        }
                        else if (eventType.Equals("DOCUMENT_SIGNATURE_NOTIFY"))
                        {
                            type = 2;
                        }

                        command.CommandText = @"SELECT report_layout
                                                FROM print_template
                                                WHERE print_template_type_id = @printTemplateTypeId AND is_default = @defaultPrintTemplate";

                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@printTemplateTypeId", type);
                        command.Parameters.AddWithValue("@defaultPrintTemplate", 1);

                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                // d stays null when there is no default template row of this type,
                                // which selects the built-in fallback below.
                                d = DbCommHelper.GetStringFromReader(reader, "report_layout");
                            }
                        }

                        if (d == null)
                        {
                            if (eventType.Equals("POD_NOTIFY_CONTACT"))
                            {
                                reportLayout = new WMS.Domain.Manager.Print.DefaultTemplates.ProofOfDelivery();
                            }
                            else if (eventType.Equals("EMAIL_FOR_DOCUMENT"))
                            {
                                reportLayout = new WMS.Domain.Manager.Print.DefaultTemplates.Document();
                            }
                            else if (eventType.Equals("DOCUMENT_SIGNATURE_NOTIFY"))
                            {
                                reportLayout = new WMS.Domain.Manager.Print.DefaultTemplates.Document();
                            }
                        }
                        else
                        {
                            // The stored layout text is written into a memory stream
                            // (StreamWriter's default encoding is UTF-8), and
                            // XtraReport.FromStream then loads the report definition from that
                            // stream.
                            using (StreamWriter w = new StreamWriter(new MemoryStream()))
                            {
                                w.Write(d);
                                w.Flush();
                                reportLayout = XtraReport.FromStream(w.BaseStream, true);
                            }
                        }
                        // Returning inside the using blocks still disposes the writer, command and
                        // connection.
                        return reportLayout;
                    }
                    catch (Exception exc)
                    {
                        Log.Error("Email - getReportLayoutByEventType - " + exc.Message);
                    }
                }
            }
            // Reached only after the catch above has logged an exception.
            return null;
        }
        /// <summary>
        /// Assembles the POD report data with one command on one connection: the newest route plan
        /// containing the document, the document head with its positions, and the proof-of-delivery
        /// record. It returns null when any of these steps throws, including when int.Parse gets a
        /// non-numeric id.
        /// </summary>
        public async Task<ProofOfDeliveryPrintData> getPodFullData(string connString, string documentHeadId)
        {
            ProofOfDeliveryPrintData proofOfDeliveryPrintData = new ProofOfDeliveryPrintData();
            using (SqlConnection connection = new SqlConnection(connString))
            {
                using (SqlCommand command = connection.CreateCommand())
                {
                    connection.Open();

                    try
                    {
                        // Groups per route plan, so each row sums the package counts and counts
                        // the POD entries across all documents on that route. ORDER BY id DESC
                        // makes the single row read below the newest route plan.
                        command.CommandText = @"SELECT route_plan.id route_plan_id, route_plan.id_truck, route_plan.name route_plan_name, route_plan.route_date, truck.name truck_name,
                                                truck.registry_number, route_plan.id_worker, SUM(document_head.number_of_packages) number_of_packages, 
                                                COUNT(document_head_proof_of_delivery.id_route_plan) number_of_documents_on_route, route_plan.id_status,
                                                worker.full_name
                                                FROM route_plan
                                                LEFT JOIN truck ON truck.id = route_plan.id_truck
                                                LEFT JOIN document_head_proof_of_delivery ON document_head_proof_of_delivery.id_route_plan = route_plan.id
                                                LEFT JOIN document_head ON document_head.id = document_head_proof_of_delivery.id_document_head
                                                LEFT JOIN worker ON worker.id = route_plan.id_worker
                                                WHERE document_head.id = @documentHeadId
                                                GROUP BY route_plan.id, route_plan.id_truck, route_plan.name, route_plan.route_date, truck.name, truck.registry_number, route_plan.id_worker, 
                                                route_plan.id_status, worker.full_name
                                                ORDER BY route_plan.id DESC";

                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@documentHeadId", documentHeadId);

                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                var routePlan = new ResponseRoutePlan
                                {
                                    Id_route_plan = DbCommHelper.GetIntFromReader(reader, "route_plan_id"),
                                    Route_name = DbCommHelper.GetStringFromReader(reader, "route_plan_name"),
                                    route_date_dt = DbCommHelper.GetDateTimeNullableFromReader(reader, "route_date"),
                                    Id_worker = DbCommHelper.GetIntFromReader(reader, "id_worker"),
                                    Id_truck = DbCommHelper.GetIntFromReader(reader, "id_truck"),
                                    Truck_name = DbCommHelper.GetStringFromReader(reader, "truck_name"),
                                    Truck_registry_number = DbCommHelper.GetStringFromReader(reader, "registry_number"),
                                    Number_of_packages = DbCommHelper.GetIntFromReader(reader, "number_of_packages") == -1 ? 0 : DbCommHelper.GetIntFromReader(reader, "number_of_packages"),
                                    Is_empty = DbCommHelper.GetIntFromReader(reader,"number_of_documents_on_route")==0 ? 1==1 : 1==2,
                                    Id_status = DbCommHelper.GetIntFromReader(reader, "id_status"),
                                    Worker_name = DbCommHelper.GetStringFromReader(reader,"full_name")
                                };
                                proofOfDeliveryPrintData._routePlan = routePlan;
                            }
                        }

                        // The reader above has already been disposed at the end of its using
                        // block. That matters because the same command and connection are reused
                        // here, and a connection allows only one open reader unless multiple
                        // active result sets are enabled.
                        proofOfDeliveryPrintData._documentHead = new DbCommDocumentHead().GetDocumentHeadWithPositions(command, int.Parse(documentHeadId));

                        proofOfDeliveryPrintData._proofOfDelivery = new DbCommOther().GetProofOfDeliveryDataForDocumentHead(documentHeadId, command);

                        return proofOfDeliveryPrintData;
                    }
                    catch (Exception exc)
                    {
                        Log.Error("Email - getPodFullData - " + exc.Message);
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Opens a connection and hands the command to DbCommOther.getDocumentFullData, which
        /// builds the document print data. It returns null when the connection opens but that call
        /// throws. A failure in connection.Open sits outside the try and propagates to
        /// getPdfByEventType, which then returns an empty PDF.
        /// </summary>
        public async Task<DocumentPrintData> getDocumentFullData(string connString, int documentHeadId)
        {
            DocumentPrintData documentPrintData = new DocumentPrintData();
            using (SqlConnection connection = new SqlConnection(connString))
            {
                using (SqlCommand command = connection.CreateCommand())
                {
                    connection.Open();

                    try
                    {
                        DbCommOther dbCommOther = new DbCommOther();
                        return await dbCommOther.getDocumentFullData(command, documentHeadId);
                    }
                    catch (Exception exc)
                    {
                        Log.Error("Email - getDocumentFullData - " + exc.Message);
                    }
                }
            }
            return null;
        }
    }
}
