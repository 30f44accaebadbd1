using System;
using System.ComponentModel;
using System.Text;
using Microsoft.Office.Interop.Word;
using EasyControllerUtility.Classes;
namespace EasyControllerUtility
{
    /// <summary>
    /// Static state: the client and technician fields are write-only from outside and shared by
    /// every report generated in the process.
    /// </summary>
    public static class Report
    {
        /// <summary>
        /// Campo Completati / Esecutore
        /// </summary>
        public static string ProjectExecuter { private get; set; }
        /// <summary>
        /// Cliente
        /// </summary>
        public static string Company { private get; set; }
        /// <summary>
        /// Tecnico
        /// </summary>
        public static string Technician { private get; set; }
        /// <summary>
        /// Telefono
        /// </summary>
        public static string Phone { private get; set; }
        /// <summary>
        /// Cellulare
        /// </summary>
        public static string MobilePhone { private get; set; }
        /// <summary>
        /// Indirizzo
        /// </summary>
        public static string Address { private get; set; }
        /// <summary>
        /// Email
        /// </summary>
        public static string Email { private get; set; }

        /// <summary>
        /// Trasforma il value iniziale in una stringa il cui valore presenta in tutta la propria caratteristica
        /// la prima lettera maiuscola ed il resto minuscolo.
        /// Il metodo torna la, così definita, Stringa
        /// </summary>
        /// <param name="value">Stringa da modificare</param>
        /// <returns>La Stringa con tutta la propria carattetistica modificata</returns>
        public static string CapitalizeWords(string value)
        {
            // Null is rejected, while an empty string is returned unchanged.
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            if (value.Length == 0)
            {
                return value;
            }

            //Inizializzo la stringa
            StringBuilder result = new StringBuilder(value.Length);
            result.Append(char.ToUpper(value[0]));

            for (int i = 1; i < value.Length; i++)
            {
                //Se è uno spazio allora metto la lettera in maiuscolo altrimenti minuscolo
                char c = value[i];
                // A letter is capitalized only when the previous character is whitespace, so
                // "mario ROSSI" becomes "Mario Rossi" but "o'brien" stays "O'brien".
                if (char.IsWhiteSpace(value[i - 1]))
                    c = char.ToUpper(c);
                else
                    c = char.ToLower(c);

                result.Append(c);
            }

            return result.ToString();
        }

        /// <summary>
        /// Scrive in un documento Word il report dell'installazione: i dati inseriti dall'utente, le
        /// informazioni del progetto, i dispositivi con canali, oggetti di comunicazione e parametri, e
        /// le funzioni. Salva il documento in fileName e lascia il percorso salvato in e.Result; se il
        /// lavoro viene annullato chiude il documento senza salvarlo.
        /// </summary>
        /// <param name="projectDoc">Il progetto letto dal file</param>
        /// <param name="fileName">Il percorso del report da salvare</param>
        /// <param name="worker">Il BackgroundWorker che esegue il lavoro</param>
        /// <param name="e">Gli argomenti del lavoro, che ricevono il risultato</param>
        public static void Generate(EasyProjectDoc projectDoc, string fileName, BackgroundWorker worker, DoWorkEventArgs e)
        {
            Application word = new Application();
            Document doc = word.Documents.Add();
            object start = 0;
            object end = 0;
            Range range = doc.Range(ref start, ref end);

            //Dati inseriti dall'utente
            appendText(doc, ref range, "Report di installazione\n", true, true, false);
            appendField(doc, ref range, "Esecutore", CapitalizeWords(ProjectExecuter));
            appendField(doc, ref range, "Cliente", CapitalizeWords(Company));
            appendField(doc, ref range, "Tecnico", CapitalizeWords(Technician));
            appendField(doc, ref range, "Telefono", Phone);
            appendField(doc, ref range, "Cellulare", MobilePhone);
            appendField(doc, ref range, "Indirizzo", Address);
            appendField(doc, ref range, "Email", Email);

            //Informazioni del progetto
            ProjectInformation info = projectDoc.ProjectInformation;
            appendText(doc, ref range, "\nProgetto\n", true, true, false);
            appendField(doc, ref range, "Nome", info.Name);
            appendField(doc, ref range, "Cliente", info.Customer);
            appendField(doc, ref range, "Indirizzo", info.Address);
            appendField(doc, ref range, "Telefono", info.Phone);
            appendField(doc, ref range, "Email", info.Email);
            appendField(doc, ref range, "Data", info.Date);
            appendField(doc, ref range, "Note", info.Notes);
            appendField(doc, ref range, "Dispositivi", info.DeviceCount + " di " + info.MaxDevices);
            appendField(doc, ref range, "Canali", info.ChannelCount + " di " + info.MaxChannels);
            appendField(doc, ref range, "Funzioni", info.FunctionCount.ToString());
            appendField(doc, ref range, "Ripetitori", info.RepeaterCount.ToString());

            //Dispositivi con i loro canali
            appendText(doc, ref range, "\nDispositivi\n", true, true, false);
            foreach (Device dev in projectDoc.Installation.Devices)
            {
                // Come nel parser, l'annullamento viene controllato tra un dispositivo e l'altro
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    e.Result = "Annullato";
                    doc.Close();
                    word.Quit();
                    return;
                }

                appendField(doc, ref range, "\nDispositivo", printDevIndex(dev.IndividualAddress));
                appendField(doc, ref range, "Indirizzo fisico", printPhyAddress(dev.IndividualAddress));
                appendField(doc, ref range, "Codice", dev.GetCode());
                appendField(doc, ref range, "Nome", dev.Name);
                appendField(doc, ref range, "Numero di serie", dev.SerialNumber);

                foreach (Channel ch in dev.Channels)
                {
                    appendText(doc, ref range, "Canale " + ch.ChannelIndex + ": " + ch.Name + "\n", false, false, true);
                    foreach (CommunicationObject comObj in ch.CommunicationObjects)
                    {
                        appendText(doc, ref range, "    Oggetto " + comObj.IndexInDev + ": " + comObj.Name + " - " +
                                   string.Join(", ", comObj.GroupAddresses.ConvertAll(printGroupAddress)) + "\n");
                    }
                    foreach (Parameter param in ch.Parameters)
                    {
                        appendText(doc, ref range, "    Parametro " + param.Name + " = " + param.Data + " (" +
                                   param.Description + ")\n");
                    }
                }
            }

            //Funzioni con il dispositivo ed il canale a cui punta ogni loro canale
            appendText(doc, ref range, "\nFunzioni\n", true, true, false);
            foreach (Function func in projectDoc.Installation.Functions)
            {
                appendField(doc, ref range, "Funzione", func.Name);
                foreach (FunctionChannel funCh in func.Channels)
                {
                    // Un canale può puntare ad un dispositivo o ad un canale che non c'è: si scrive "-"
                    Device dev = projectDoc.Installation.GetDevice(funCh.IndividualAddr);
                    Channel ch = (dev != null) ? dev.GetChannel(funCh.ChannelIndex) : null;
                    string devText = (dev != null) ? printDevIndex(dev.IndividualAddress) + " (" +
                                     printPhyAddress(dev.IndividualAddress) + ") " + dev.Name : "-";
                    appendText(doc, ref range, "    Dispositivo " + devText + " - Canale " + funCh.ChannelIndex + ": " +
                               ((ch != null) ? ch.Name : "-") + "\n");
                }
            }

            //Salvo e chiudo Word
            object file = fileName;
            doc.SaveAs(ref file);
            doc.Close();
            word.Quit();
            e.Result = fileName;
        }

        /// <summary>
        /// Ritorna una stringa con la rappresentazione del Group Address
        /// </summary>
        /// <param name="address">L'Address che viene passato in input</param>
        /// <returns>Stringa con l'Address in formato x/y/z</returns>
        private static string printGroupAddress(int address)
        {
            // Main group uses 5 bits (15-11), middle 3 bits (10-8), sub 8 bits; for example 0x0A03
            // gives 1/2/3.
            int mainGroup = (address & 0xF800) >> 11;
            int middleGroup = (address & 0x700) >> 8;
            int subGroup = (address & 0xFF);

            return mainGroup.ToString() + "/" + middleGroup.ToString() + "/" + subGroup.ToString();
        }

        /// <summary>
        /// Genera una stringa contenente l'indirizzo dell'oggetto formatta in maniera tale che sia facilmente
        /// leggibile dall'utente
        /// </summary>
        /// <param name="address">Address da convertire in stringa</param>
        /// <returns>Stringa con l'Address nel formato x.y.z</returns>
        private static string printPhyAddress(int address)
        {
            // Only bits 14-12 are used for the zone, so bit 15 is ignored; for example 0x1203
            // gives 1.2.3.
            int zone = (address & 0x7000) >> 12;
            int line = (address & 0xF00) >> 8;
            int device = (address & 0xFF);

            // The all-ones pattern 7.15.255 (0x7FFF) is shown as "-" instead of an address.
            if (zone == 7 && line == 15 && device == 255)
                return "-";

            return zone.ToString() + "." + line.ToString() + "." + device.ToString();

        }

        /// <summary>
        /// Restituisce una stringa con il device index in un formato comprensibile
        /// </summary>
        /// <param name="address">L'address del dispositivo</param>
        /// <returns>Stringa con all'interno il DevIndex</returns>
        private static string printDevIndex(int address)
        {
            // Only the low byte is used; 255 is printed as "V", any other value as its number.
            int dev = (address & 0xFF);

            //Eseguo i controlli e torno la risposta
            if (dev == 255)
                return "V";
            else
                return dev.ToString();
        }

        #region WORD COMPATIBLE METHOD
        /// <summary>
        /// Scrive il testo passato dall'utente all'interno della Range passata come input,
        /// aggiornando inoltre la Range per indirizzarla subito dopo il testo scritto
        /// (pronto per l'inserimento di nuova roba)
        /// </summary>
        /// <param name="doc">Documento sul quale scrivere il testo</param>
        /// <param name="range">Area del documento sulla quale scrivere (aggiornata alla run successiva)</param>
        /// <param name="text">Il testo da voler scrivere</param>
        private static void appendText(Document doc, ref Range range, string text)
        {
            appendText(doc, ref range, text, false, false, false);
        }

        /// <summary>
        /// Scrive il testo passato dall'utente all'interno della Range passata come input,
        /// aggiornando inoltre la Range per indirizzarla subito dopo il testo scritto
        /// (pronto per l'inserimento di nuova roba). Il testo può inoltre essere personalizzato a piacere
        /// </summary>
        /// <param name="doc">Documento sul quale scrivere il testo</param>
        /// <param name="range">Area del documento sulla quale scrivere (aggiornata alla run successiva)</param>
        /// <param name="text">Il testo da voler scrivere</param>
        /// <param name="bold">True se si vuole testo in grassetto, False altrimenti</param>
        /// <param name="underline">True se si vuole testo sottolineato, False altrimenti</param>
        /// <param name="italic">True se si vuole testo in corsivo, False altrimenti</param>
        private static void appendText(Document doc, ref Range range, string text, bool bold, bool underline,
                                       bool italic)
        {
            //Aggiorno i range ogni volta che cambio la collection
            //Settando sia start che end a range.End faccio in modo che il range sottostante sia sempre valido
            object start = range.End;
            // Collapsing the range to its end point places new text after what is already written
            // rather than replacing it.
            object end = range.End;
            range = doc.Range(ref start, ref end);

            //Inserisco il testo e poi modifico i vari parametri per il settaggio personalizzato
            range.Text = text;

            // Each attribute is set explicitly in both cases so formatting from the previous run
            // does not carry over to this text.
            if (bold)
                range.Font.Bold = 1;
            else
                range.Font.Bold = 0;

            if (underline)
                range.Font.Underline = WdUnderline.wdUnderlineSingle;
            else
                range.Font.Underline = WdUnderline.wdUnderlineNone;

            if (italic)
                range.Font.Italic = 1;
            else
                range.Font.Italic = 0;
        }

        /// <summary>
        /// Scrive un campo del report: l'etichetta in grassetto seguita dal suo valore e da un a capo
        /// </summary>
        /// <param name="doc">Documento sul quale scrivere il testo</param>
        /// <param name="range">Area del documento sulla quale scrivere (aggiornata alla run successiva)</param>
        /// <param name="label">L'etichetta del campo</param>
        /// <param name="value">Il valore del campo</param>
        private static void appendField(Document doc, ref Range range, string label, string value)
        {
            appendText(doc, ref range, label + ": ", true, false, false);
            appendText(doc, ref range, value + "\n");
        }

        #endregion



    }
}
