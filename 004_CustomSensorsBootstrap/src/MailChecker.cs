using Chilkat;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Xml;

namespace CustomSensors.Bootstrap
{

    /// <summary>
    /// Clase principal del proceso para recopilar emails en el servidor Pop.
    /// </summary>
    internal sealed class MailChecker
    {
        private static MailMan mailClient;                          // Cliente pop.
        private static HostContext context = new HostContext();     // contexto de ejecución
        private static DateTime startTime = DateTime.Now;           // tiempo real de ejecución.
        private static string popUser = string.Empty;               // Usuario en el servidor Pop
        private static string popPassword = string.Empty;           // Password en el servidor Pop
        private static string popHost = string.Empty;               // Host del servidor Pop
        private static string popPort = "110";                      // Port del servidor Pop
        private static bool useSsl = false;                         // utilizar SSLTLS en el servidor Pop
        private static string toAddress = string.Empty;             // Email del destinatario
        private static string fromAddress = string.Empty;           // email del remitente
        private static string subjectFilter = string.Empty;         // subject del mensaje
        private static int timeout = 10000;                         // tiempo máximo de escucha (tiempo de espera)
        private static string searchText = string.Empty;
        private static bool cancelled = false;
        private static string popFilter = string.Empty;             // filtro del servidor Pop

        /// <summary>
        /// Cuerpo principal del programa.
        /// </summary>
        [STAThread()]
        public static void Run()
        {
            try
            {
                // Parámetros de entrada.
                ReadArguments();

                // correo electrónico
                CountEmails();
            }
            catch (Exception ex)
            {
                // Every failure from argument reading or counting ends up here. It is reported
                // through ResultNotifier.ReportException unless cancelled is set.
                if (!cancelled)
                {
                    ResultNotifier.ReportException(ex, context, false);
                }
            }
        }

        private static void OnAbortCheck(object sender, AbortCheckEventArgs args)
        {
            // Compares the time elapsed since startTime with ConnectTimeout. startTime is reset
            // before the connect phase and again after login, so each phase gets the full limit.
            // With the default 10000 ms, an operation aborts after 10 s.
            if ((DateTime.Now - startTime).TotalMilliseconds > ((MailMan)sender).ConnectTimeout)
            {
                args.Abort = true;
            }
        }

        /// <summary>
        /// Recupera los errores de la comunicación.
        /// </summary>
        /// <param name="errorXml"></param>
        private static string ParseErrors(string errorXml)
        {
            if (errorXml != null && errorXml.Length > 0)
            {
                var document = new XmlDocument();
                // A null resolver keeps LoadXml from fetching external entities or DTDs named in
                // the error XML.
                document.XmlResolver = null;
                document.LoadXml(errorXml);

                var errors = new List<string>();

                // Collects the text of every str under ex, skips the "allowInvalidMailboxNames"
                // entry, strips "Exception:" and drops duplicates while keeping first-seen order.
                foreach (XmlNode node in document.SelectNodes("//ex/str/text()"))
                {
                    if (node.InnerText == "allowInvalidMailboxNames")
                    {
                        continue;
                    }

                    var text = node.InnerText.Replace("Exception:", string.Empty).Trim();
                    if (errors.Contains(text) == false)
                    {
                        errors.Add(text);
                    }
                }

                if (errors.Count > 0)
                {
                    return string.Join(". ", errors.ToArray());
                }
            }
            // Returns null both for empty input and when nothing survives the filtering, so
            // callers treat null as "no error".
            return null;
        }

        /// <summary>
        /// Valor de un parámetro: en la forma larga (-pop3user=valor) el texto tras el primer '=';
        /// en la corta (popvalor) el texto tras el prefijo.
        /// </summary>
        private static string ArgumentValue(string argument, int prefixLength)
        {
            int equals = argument.IndexOf('=');
            return argument.StartsWith("-") && equals >= 0 ? argument.Substring(equals + 1) : argument.Substring(prefixLength);
        }

        /// <summary>
        /// Asignación de variables de entrada.
        /// </summary>
        private static void ReadArguments()
        {
            var args = AppHosts.GetConsoleApp().CommandLineArgs;
            int seconds = 0;
            if (args == null)
            {
                ShowUsage();
            }

            // parámetros de entrada: 
            // pop3host = servidor pop3
            // pop3user = usuario del email en el pop3
            // pop3pass = contraseña del email en el pop3
            // pop3port = puerto pop3 (def.110)
            // pop3ssltls = habilitar ssltls 
            // to = email destino
            // from = email origen
            // subject = parte del asunto en el email
            // timeout = tiempo máximo (def.10sg)
            foreach (string argument in args)
            {
                string lower = argument.ToLower();
                if (argument.Length > 4)
                {
                    string prefix4 = argument.Substring(0, 4).ToLower();
                    if (prefix4 == "from" || lower.StartsWith("-from"))
                    {
                        fromAddress = ArgumentValue(argument, 4).TrimStart('=');
                    }
                    else if (prefix4 == "-to=" || prefix4 == "/to=")
                    {
                        toAddress = argument.Substring(4);
                    }
                    else if (prefix4 == "subj" || lower.StartsWith("-subj"))
                    {
                        subjectFilter = ArgumentValue(argument, 4);
                    }
                }
                if (argument.Length > 3)
                {
                    string prefix3 = argument.Substring(0, 3).ToLower();
                    if (prefix3 == "pop" || lower.StartsWith("-pop3user"))
                    {
                        popUser = ArgumentValue(argument, 3);
                    }
                    else if (prefix3 == "pas" || lower.StartsWith("-pop3pass"))
                    {
                        popPassword = ArgumentValue(argument, 3);
                    }
                    else if (prefix3 == "hos" || lower.StartsWith("-pop3host"))
                    {
                        popHost = ArgumentValue(argument, 3);
                    }
                    else if (prefix3 == "por" || lower.StartsWith("-pop3port"))
                    {
                        popPort = ArgumentValue(argument, 3);
                    }
                    else if (prefix3 == "tim" || lower.StartsWith("-max"))
                    {
                        // A non-numeric timeout leaves seconds at 0, which keeps the 10000 ms
                        // default.
                        int.TryParse(ArgumentValue(argument, 3), out seconds);
                    }
                    else if (prefix3 == "fil" || lower.StartsWith("-filter"))
                    {
                        popFilter = ArgumentValue(argument, 3);
                    }
                    // The SSL switch must match "-pop3ssltls" exactly, including case.
                    if (argument == "-pop3ssltls")
                    {
                        useSsl = true;
                    }
                }
            }

            context.WriteReport(args, new string[] { popUser, popPassword });
            // The non-short-circuit | tests all three fields, and any empty one leads to
            // ShowUsage.
            if (popUser == string.Empty | popPassword == string.Empty | popHost == string.Empty)
            {
                ShowUsage();
            }
            // segundos a milisegundos
            if (seconds > 0)
            {
                // Converts seconds to milliseconds. For example, 30 becomes 30000 ms.
                timeout = seconds * 1000;
            }

            // The password is passed through ResultNotifier.ResolveEncryptedValue only after the
            // empty check, so the check sees the raw argument.
            popPassword = ResultNotifier.ResolveEncryptedValue(popPassword);

            // emails en minúscula
            toAddress = toAddress.ToLower();
            fromAddress = fromAddress.ToLower();
            subjectFilter = subjectFilter.ToLower();

            // especiales carácteres en el filtro
            popFilter = popFilter.Replace("%252f", "%2f");
        }

        /// <summary>
        /// Inicializa la comunicación de los emails del servidor Pop.
        /// </summary>
        private static void CountEmails()
        {
            mailClient = new MailMan();
            mailClient.UnlockComponent("CHILKAT_UNLOCK_CODE");

            mailClient.MailHost = popHost;
            // A non-numeric port makes Conversions.ToInteger throw, which Run then reports.
            mailClient.MailPort = Conversions.ToInteger(popPort);
            mailClient.PopUsername = popUser;
            mailClient.PopPassword = popPassword;
            mailClient.PopSsl = useSsl;
            mailClient.ConnectTimeout = timeout;

            // filtro de mensajes del servidor pop
            if (popFilter != string.Empty)
            {
                mailClient.Filter = popFilter;
            }
            
            // evento de control de tiempo (por cada petición del servidor pop)
            mailClient.OnAbortCheck += new MailMan.AbortCheckEventHandler(OnAbortCheck);
            // The timer starts just before the connection attempt, so argument parsing time is not
            // counted against the timeout.
            startTime = DateTime.Now;

            if (mailClient.VerifyPopConnection() == false)
            {
                throw new Exception("Connecting to Pop3 server, fail");
            }
            // A successful verify can still leave error text in LastErrorXml. Any that survives
            // ParseErrors is treated as a failure.
            string error = ParseErrors(mailClient.LastErrorXml);
            if (error != null)
            {
                throw new Exception(error);
            }
            if (mailClient.VerifyPopLogin() == false)
            {
                throw new Exception("Incorrect user configuration on Pop3, fail");
            }
            error = ParseErrors(mailClient.LastErrorXml);
            if (error != null)
            {
                throw new Exception(error);
            }
            startTime = DateTime.Now;
            context.WriteLine(string.Format("OnConnect from protocol {0} {{", popHost), true);

            // comunicación
            int count = 0;
            bool enabled = true;
                        
            // enabled is always true, so the branches reduce to three cases. A non-empty server
            // filter counts the headers the filter returns. With no local filters, CheckMail
            // counts the mailbox. Otherwise the headers are downloaded and matched locally.
            if (enabled == !(popFilter == string.Empty))
            {
                // filtro del servidor pop
                count = mailClient.GetAllHeaders(0).MessageCount;
                if (cancelled)
                {
                    return;
                }
                context.WriteLine("TOTAL EMAILS }", true);
                // In the counting branches the ParseErrors result is discarded, so leftover error
                // text does not fail the check.
                ParseErrors(mailClient.LastErrorXml);
            }
            else if (enabled == (subjectFilter + toAddress + fromAddress == string.Empty))
            {
                // sin filtros, número total de emails
                count = mailClient.CheckMail();
                if (cancelled)
                {
                    return;
                }
                context.WriteLine("TOTAL EMAILS }", true);
                ParseErrors(mailClient.LastErrorXml);
            }
            else
            {
                // filtrado de cada email por sus cabeceras
                var bundle = mailClient.GetAllHeaders(0);
                if (cancelled)
                {
                    return;
                }
                context.WriteLine("TOTAL EMAILS }", true);
                ParseErrors(mailClient.LastErrorXml);
                // A null bundle leaves count at 0.
                if (bundle != null)
                {
                    context.Write(string.Format("TOTAGL EMAIL {0} {{", bundle.MessageCount), true);
                    int last;
                    int index;
                    // Visits indices 0 through MessageCount-1. An empty mailbox skips the loop.
                    for (last = bundle.MessageCount - 1, index = 0; index <= last; index += 1)
                    {
                        context.Write(".", true);
                        count += MatchEmail(bundle.GetEmail(index));
                    }
                    context.WriteLine(string.Empty, true);
                }
            }
            // A negative count throws. Zero and positive counts are reported through
            // ResultNotifier.ExitWithCode with status ok.
            if (count < 0)
            {
                throw new Exception("YOU NEED TO ENABLE THE \"USB Devices\" MONITOR IN BEELINE TO BE ACTIVE ON THIS ENDPOINT. THE MONITOR OUTPUTS ONCE A MINUTE ONLY. THIS ERROR MESSAGE IS JUST AN INDICATION OF THAT THERE IS NO USD DEVICE(S) DETECTED AT THE MOMENT");
            }
            if (count == 0)
            {
                ResultNotifier.ExitWithCode(0, "THERE ISNT ANY USB DEVICE DETECTED RIGHT NOW", ResultNotifier.NotifyStatus.ok, false, context);
            }
            else if (count > 0)
            {
                ResultNotifier.ExitWithCode(count, string.Format("USB DEVICE COUNT is {0}", count), ResultNotifier.NotifyStatus.ok, false, context);
            }
        }

        /// <summary>
        /// Indica si el email cumple los parámetros de filtrado (1) o no (0).
        /// </summary>
        /// <param name="email"></param>
        private static int MatchEmail(Email email)
        {
            // Returns 1 only when recipient, sender and subject all match, so the caller can sum
            // the results into a count.
            bool recipientMatch = false;
            bool senderMatch = false;
            bool subjectMatch = false;

            // Destinatario...

            // sin condición
            if (toAddress == string.Empty)
            {
                recipientMatch = true;
            }

            // en los destinatarios
            if (!recipientMatch)
            {
                // Recipient lists are checked in the order To, Cc, Bcc, and checking stops at the
                // first exact match after lower-casing.
                for (int lastTo = email.NumTo - 1, indexTo = 0; indexTo <= lastTo; indexTo += 1)
                {
                    if (Operators.CompareString(email.GetToAddr(indexTo).ToLower(), toAddress, false) == 0)
                    {
                        recipientMatch = true;
                        break;
                    }
                }
            }

            // en copia
            if (!recipientMatch)
            {
                for (int lastCc = email.NumCC - 1, indexCc = 0; indexCc <= lastCc; indexCc += 1)
                {
                    if (Operators.CompareString(email.GetCcAddr(indexCc).ToLower(), toAddress, false) == 0)
                    {
                        recipientMatch = true;
                        break;
                    }
                }
            }

            // en copia oculta
            if (!recipientMatch)
            {
                for (int lastBcc = email.NumBcc - 1, indexBcc = 0; indexBcc <= lastBcc; indexBcc += 1)
                {
                    if (Operators.CompareString(email.GetBccAddr(indexBcc).ToLower(), toAddress, false) == 0)
                    {
                        recipientMatch = true;
                        break;
                    }
                }
            }

            // Remitente...
            if (Operators.CompareString(fromAddress, string.Empty, false) == 0)
            {
                // sin condición
                senderMatch = true;
            }
            else if (Operators.CompareString(email.FromAddress.ToLower(), fromAddress, false) == 0)
            {
                // email exclusivo del remitente
                senderMatch = true;
            }
            else if (fromAddress.StartsWith("@") && email.FromAddress.ToLower().Contains(fromAddress.Substring(1)))
            {
                // dominio del remitente de forma total o parcial
                senderMatch = true;
            }

            // Subject...
            if (subjectFilter == string.Empty || email.Subject.ToLower().Contains(subjectFilter))
            {
                subjectMatch = true;
            }

            // el email tiene todos los atributos que se filtran.
            if (recipientMatch)
            {
                if (senderMatch)
                {
                    if (subjectMatch)
                    {
                        return 1;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Muestra el uso de los parámetros de entrada.
        /// </summary>
        private static void ShowUsage()
        {
            var usage = new List<string>();
            usage.Add("-pop3user=\"user name of Pop3 server with @ simbol\"");
            usage.Add("-pop3host=\"address name of Pop3 server\"");
            usage.Add("-pop3pass=\"password of Pop3 server\"");
            usage.Add("-pop3port=\"port number of Pop3 server\"");
            usage.Add("-pop3ssltls\"use a protocol secure SSLTLS (no)\"");
            usage.Add("-to=\"to email count\"");
            usage.Add("-from=\"from email count\"");
            usage.Add("-subject=\"UTF8 keywork count\"");
            usage.Add("-max=\"time out in seconds\"");
            usage.Add("-filter=\"telbeto filter /filter_from%253dusb%2520device%2f\\\"");
            ResultNotifier.ShowErrorForm("in EmailCount", usage, context, "missing mandatory parameters", false);
        }
    }   
}
