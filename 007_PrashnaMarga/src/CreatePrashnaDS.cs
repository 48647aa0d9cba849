/*
 * Builds a one-table DataSet of labelled prashna results from a PrashnaModel, with every label
 * translated for the language held in ConfigValue.langCode. getPrashnaDS first calls
 * getPrashnaNames to fill the shared prashnaNamesHT lookup from label key to display text. It then
 * appends one row per result in a fixed section order, taking each label from that lookup and each
 * value from one model field. Every row carries the localized label in Name, the result in Value,
 * a fixed English section name in Group and the localized section name in GroupP. Most rows are
 * always added, but six rows in the PanchaSuthra section depend on their model string, so the
 * table ends with 88 to 94 rows.
 */
using System.Collections;
using System.Data;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Text;
using Java.Util;
using Android.Provider;
using HoroCommon;
using HoroCommon.Model;
using HoroScope;

namespace PrashnaMarga
{
    /// <summary>
    /// Builder that holds one piece of state, the label table. getPrashnaDS fills that table
    /// through getPrashnaNames and then reads it for every row, so label loading and row building
    /// run on the same instance and in that order within one call.
    /// </summary>
    class CreatePrashnaDS
    {
        /// <summary>
        /// Maps each label key to its display string for the current language. The default
        /// Hashtable comparer uses string equality, which is ordinal and case-sensitive, so
        /// "santanaThiti1" and "SantanaThiti1" would be different keys. The indexer returns null
        /// for a key that was never added, and the ToString calls in getPrashnaDS would then throw
        /// NullReferenceException. For that reason every key read there has to be added by every
        /// branch of getPrashnaNames.
        /// </summary>
        private System.Collections.Hashtable prashnaNamesHT = new System.Collections.Hashtable();

        /// <summary>
        /// Returns a new DataSet whose single table "Prashna" has four string columns and one row
        /// per prashna result. All labels are loaded before the first row is built, so the language
        /// used for the whole set is fixed at the start of the call. A null prashnaModel gets
        /// through label loading and then throws NullReferenceException at the first model field
        /// read, before any row is added.
        /// </summary>
        internal DataSet getPrashnaDS(PrashnaModel prashnaModel)
        {
            // This call has to come before the first row, because every Name and GroupP below is
            // read from prashnaNamesHT. Hashtable.Add throws ArgumentException when a key is
            // already present, so the lookup table has to be empty when this call starts. This is
            // the only place in the class that fills it.
            getPrashnaNames();
            PrashnaName prasneName = new PrashnaName();
            // The returned DataSet owns the table. The rows can be reached through
            // Tables["Prashna"] or Tables[0], since this is the only table added.
            DataSet prashnaDS = new DataSet();
            // Tables.Add(name) creates the table, attaches it to the set and returns it in one
            // step. Every later Tables["Prashna"] lookup uses the name "Prashna" as its key, so
            // renaming the table here means renaming it in each of those lookups as well.
            DataTable prashnaTable = prashnaDS.Tables.Add("Prashna");
            // Name always holds the localized label taken from prashnaNamesHT, never the raw key.
            // The key names appear only in this method's source and in getPrashnaNames.
            prashnaTable.Columns.Add("Name", typeof(string));
            prashnaTable.Columns.Add("Value", typeof(string));
            // GroupP and Group describe the same section twice. Group is an English literal
            // written directly in this method, and GroupP is the localized label stored under a
            // section key ending in G. Group therefore keeps the same text in every language,
            // while GroupP changes with ConfigValue.langCode.
            prashnaTable.Columns.Add("GroupP", typeof(string));
            prashnaTable.Columns.Add("Group", typeof(string));

            // Each row starts from NewRow, which builds a detached row with this table's four
            // columns. The row becomes part of the table only at Rows.Add. Rows stay in the order
            // they are added, and that order is the section order of the result.
            DataRow row = prashnaDS.Tables["Prashna"].NewRow();
            // The lookup returns object, and the stored values are strings, so ToString returns
            // the label text itself. With langCode "KAN" the label is the Kannada-script entry,
            // with "MAL" the Malayalam-script entry, and with any other code the English "Tri
            // Sputa".
            row["Name"] = prashnaNamesHT["TriSputa"].ToString();
            // Keys and model fields are paired by hand and differ in spelling and case: key
            // TriSputa goes with field trisputa. Adding a result therefore means adding its key in
            // all three language branches and writing a matching row block here.
            row["Value"] = prashnaModel.trisputa;
            row["Group"] = "Trisputadi Ganitha";
            row["GroupP"] = prashnaNamesHT["TrisputadiG"].ToString(); //"Trisputadi Ganitha";
            // Rows.Add appends the row, so this first, unconditional row always sits at index 0 of
            // the table.
            prashnaDS.Tables["Prashna"].Rows.Add(row);

            // The variable is reused, but NewRow returns a fresh row each time. Adding the
            // previous row object again would throw, because that row already belongs to this
            // table.
            row = prashnaDS.Tables["Prashna"].NewRow();
            row["Name"] = prashnaNamesHT["Chatusputa"].ToString(); //"Chatusputa";
            // The field is chatusputa and the key is Chatusputa. C# member names are
            // case-sensitive, so each spelling has to stay exactly as written.
            row["Value"] = prashnaModel.chatusputa;
            row["Group"] = "Trisputadi Ganitha";
            row["GroupP"] = prashnaNamesHT["TrisputadiG"].ToString(); //"Trisputadi Ganitha";
            prashnaDS.Tables["Prashna"].Rows.Add(row);

            row = prashnaDS.Tables["Prashna"].NewRow();
            row["Name"] = prashnaNamesHT["PanchaSputa"].ToString(); //"PanchaSputa";
            // The field panchaSputa and the key PanchaSputa differ only in the case of the first
            // letter. The key must match the string added in getPrashnaNames.
            row["Value"] = prashnaModel.panchaSputa;
            row["Group"] = "Trisputadi Ganitha";
            row["GroupP"] = prashnaNamesHT["TrisputadiG"].ToString(); //"Trisputadi Ganitha";
            prashnaDS.Tables["Prashna"].Rows.Add(row);

            row = prashnaDS.Tables["Prashna"].NewRow();
            row["Name"] = prashnaNamesHT["PranaSputa"].ToString(); //"PranaSputa";
            // Every block repeats the same four assignments. If any one of them is left out of a
            // block, that column stays unset in the added row.
            row["Value"] = prashnaModel.pranaSputa;
            row["Group"] = "Trisputadi Ganitha";
            row["GroupP"] = prashnaNamesHT["TrisputadiG"].ToString(); //"Trisputadi Ganitha";
            prashnaDS.Tables["Prashna"].Rows.Add(row);

            row = prashnaDS.Tables["Prashna"].NewRow();
            row["Name"] = prashnaNamesHT["DehaSputa"].ToString(); //"DehaSputa";
            // The Trisputadi rows all read fields without the Str suffix that most later sections
            // use. Each value is stored as the model holds it.
            row["Value"] = prashnaModel.dehaSputa;
            row["Group"] = "Trisputadi Ganitha";
            row["GroupP"] = prashnaNamesHT["TrisputadiG"].ToString(); //"Trisputadi Ganitha";
            prashnaDS.Tables["Prashna"].Rows.Add(row);

            row = prashnaDS.Tables["Prashna"].NewRow();
            row["Name"] = prashnaNamesHT["MrutyuSputa"].ToString(); //"MrutyuSputa";
            // The field is spelled mruthyuSputa and the key is spelled MrutyuSputa. Both spellings
            // are needed as they stand for the code to compile and for the lookup to succeed.
            row["Value"] = prashnaModel.mruthyuSputa;
            row["Group"] = "Trisputadi Ganitha";
            row["GroupP"] = prashnaNamesHT["TrisputadiG"].ToString(); //"Trisputadi Ganitha";
            prashnaDS.Tables["Prashna"].Rows.Add(row);

            row = prashnaDS.Tables["Prashna"].NewRow();
            // Key "STrisputa" closes the Trisputadi section. That section is seven unconditional
            // rows at indices 0 to 6, and each of them carries Group "Trisputadi Ganitha".
            row["Name"] = prashnaNamesHT["STrisputa"].ToString(); //"Sukshma Trisputa";
            row["Value"] = prashnaModel.sukshmaTrisputa;
            row["Group"] = "Trisputadi Ganitha";
            row["GroupP"] = prashnaNamesHT["TrisputadiG"].ToString(); //"Trisputadi Ganitha";
            prashnaDS.Tables["Prashna"].Rows.Add(row);

            // doomadiRow starts the Doomadi Pancha Sputa section. Using a new variable only marks the
            // section; each row still comes from its own NewRow call.
            DataRow doomadiRow = prashnaDS.Tables["Prashna"].NewRow();
            // This is the first Doomadi row. Everything above it is unconditional, so this row is
            // always at index 7.
            doomadiRow["Name"] = prashnaNamesHT["DoomaSputa"].ToString(); //"DoomaSputa";
            // The field doomasputa is all lowercase after its first letter, while the key is
            // DoomaSputa. The pairing here is by hand only.
            doomadiRow["Value"] = prashnaModel.doomasputa;
            doomadiRow["Group"] = "Doomadi Pancha Sputa";
            doomadiRow["GroupP"] = prashnaNamesHT["DoomadiG"].ToString(); //"Doomadi Pancha Sputa";
            prashnaDS.Tables["Prashna"].Rows.Add(doomadiRow);

            doomadiRow = prashnaDS.Tables["Prashna"].NewRow();
            doomadiRow["Name"] = prashnaNamesHT["VyateepathaSputa"].ToString(); //"VyateepathaSputa";
            // The field vyateePathaSputa and the key VyateepathaSputa differ in the case of one
            // letter. Both stay as written.
            doomadiRow["Value"] = prashnaModel.vyateePathaSputa;
            doomadiRow["Group"] = "Doomadi Pancha Sputa";
            doomadiRow["GroupP"] = prashnaNamesHT["DoomadiG"].ToString(); //"Doomadi Pancha Sputa";
            prashnaDS.Tables["Prashna"].Rows.Add(doomadiRow);

            doomadiRow = prashnaDS.Tables["Prashna"].NewRow();
            doomadiRow["Name"] = prashnaNamesHT["PariveshaSputa"].ToString(); //"PariveshaSputa";
            // The field pariVeshaSputa pairs with the key PariveshaSputa. If a block's key and
            // field are swapped with another block's, no error results: the value simply appears
            // under the wrong label.
            doomadiRow["Value"] = prashnaModel.pariVeshaSputa;
            doomadiRow["Group"] = "Doomadi Pancha Sputa";
            doomadiRow["GroupP"] = prashnaNamesHT["DoomadiG"].ToString(); //"Doomadi Pancha Sputa";
            prashnaDS.Tables["Prashna"].Rows.Add(doomadiRow);

            doomadiRow = prashnaDS.Tables["Prashna"].NewRow();
            doomadiRow["Name"] = prashnaNamesHT["IndraChapaSputa"].ToString(); //"IndraChapaSputa";
            // The field indraChapaSputa pairs with the key IndraChapaSputa. The Doomadi Group
            // literal has to match exactly across all eight rows of this section, or the rows
            // would carry two different Group values.
            doomadiRow["Value"] = prashnaModel.indraChapaSputa;
            doomadiRow["Group"] = "Doomadi Pancha Sputa";
            doomadiRow["GroupP"] = prashnaNamesHT["DoomadiG"].ToString(); //"Doomadi Pancha Sputa";
            prashnaDS.Tables["Prashna"].Rows.Add(doomadiRow);

            doomadiRow = prashnaDS.Tables["Prashna"].NewRow();
            doomadiRow["Name"] = prashnaNamesHT["Upakethu"].ToString(); //"Upakethu";
            // Key "Upakethu" has no Sputa suffix, but its value comes from upaKethuSputa. The
            // English label in the default branch adds the word "Sputa".
            doomadiRow["Value"] = prashnaModel.upaKethuSputa;
            doomadiRow["Group"] = "Doomadi Pancha Sputa";
            doomadiRow["GroupP"] = prashnaNamesHT["DoomadiG"].ToString(); //"Doomadi Pancha Sputa";
            prashnaDS.Tables["Prashna"].Rows.Add(doomadiRow);

            doomadiRow = prashnaDS.Tables["Prashna"].NewRow();
            doomadiRow["Name"] = prashnaNamesHT["ChandraKriya"].ToString(); //"ChandraKriya";
            // From this row on, the Doomadi section reads fields ending in Str, while the five
            // Doomadi rows above read fields without that suffix.
            doomadiRow["Value"] = prashnaModel.chandraKriyaStr;
            doomadiRow["Group"] = "Doomadi Pancha Sputa";
            doomadiRow["GroupP"] = prashnaNamesHT["DoomadiG"].ToString(); //"Doomadi Pancha Sputa";
            prashnaDS.Tables["Prashna"].Rows.Add(doomadiRow);

            doomadiRow = prashnaDS.Tables["Prashna"].NewRow();
            doomadiRow["Name"] = prashnaNamesHT["Chandravastha"].ToString(); //"Chandravastha";
            // Key Chandravastha goes with field chandraAvasthaStr. The key is one word and the
            // field splits it into two parts.
            doomadiRow["Value"] = prashnaModel.chandraAvasthaStr;
            doomadiRow["Group"] = "Doomadi Pancha Sputa";
            doomadiRow["GroupP"] = prashnaNamesHT["DoomadiG"].ToString(); //"Doomadi Pancha Sputa";
            prashnaDS.Tables["Prashna"].Rows.Add(doomadiRow);

            doomadiRow = prashnaDS.Tables["Prashna"].NewRow();
            doomadiRow["Name"] = prashnaNamesHT["ChandraVela"].ToString(); //"ChandraVela";
            // Last Doomadi row, at index 14. The section spans indices 7 to 14, which is eight
            // unconditional rows.
            doomadiRow["Value"] = prashnaModel.chandraVelaStr;
            doomadiRow["Group"] = "Doomadi Pancha Sputa";
            doomadiRow["GroupP"] = prashnaNamesHT["DoomadiG"].ToString(); //"Doomadi Pancha Sputa";
            prashnaDS.Tables["Prashna"].Rows.Add(doomadiRow);

            // suthraRow starts the PanchaSuthra section. The five Suthra rows are always present, and
            // the Beeja/Kshetra rows after them are optional.
            DataRow suthraRow = prashnaDS.Tables["Prashna"].NewRow();
            // Key "SamanyaSputa" labels this row even though its value field is samanyaSuthraStr.
            // The key has to match the string added in getPrashnaNames, not the field name. This
            // row is always at index 15.
            suthraRow["Name"] = prashnaNamesHT["SamanyaSputa"].ToString(); //"Samanya Suthra";
            suthraRow["Value"] = prashnaModel.samanyaSuthraStr;
            // The PanchaSuthra Group literal is "PanchaSuthra" with no space, and every row of
            // this section through the santana rows uses exactly that string.
            suthraRow["Group"] = "PanchaSuthra";
            suthraRow["GroupP"] = prashnaNamesHT["PanchaSuthraG"].ToString(); //"PanchaSuthra";
            prashnaDS.Tables["Prashna"].Rows.Add(suthraRow);

            suthraRow = prashnaDS.Tables["Prashna"].NewRow();
            suthraRow["Name"] = prashnaNamesHT["AdhipaSuthra"].ToString(); //"Adhipa Suthra";
            // Adhipa row, at index 16. The key AdhipaSuthra and the field adhipaSuthraStr share a
            // stem here, unlike the row before.
            suthraRow["Value"] = prashnaModel.adhipaSuthraStr;
            suthraRow["Group"] = "PanchaSuthra";
            suthraRow["GroupP"] = prashnaNamesHT["PanchaSuthraG"].ToString(); //"PanchaSuthra";
            prashnaDS.Tables["Prashna"].Rows.Add(suthraRow);

            suthraRow = prashnaDS.Tables["Prashna"].NewRow();
            suthraRow["Name"] = prashnaNamesHT["AmshaSuthra"].ToString(); //"AmshaSuthra";
            // Amsha row, at index 17. Its key AmshaSuthra is close to the AmshaSandhi key used
            // later in the Samaya section, so the two should not be confused.
            suthraRow["Value"] = prashnaModel.amshaSuthraStr;
            suthraRow["Group"] = "PanchaSuthra";
            suthraRow["GroupP"] = prashnaNamesHT["PanchaSuthraG"].ToString(); //"PanchaSuthra";
            prashnaDS.Tables["Prashna"].Rows.Add(suthraRow);

            suthraRow = prashnaDS.Tables["Prashna"].NewRow();
            suthraRow["Name"] = prashnaNamesHT["NakSuthra"].ToString(); //"Nakshtra Suthra";
            // Key NakSuthra goes with field nakshatraSuthraStr, at index 18. Elsewhere in the file
            // the same stem is spelled Nak, nakshtra and nakshatra, and each spelling must stay as
            // written.
            suthraRow["Value"] = prashnaModel.nakshatraSuthraStr;
            suthraRow["Group"] = "PanchaSuthra";
            suthraRow["GroupP"] = prashnaNamesHT["PanchaSuthraG"].ToString(); //"PanchaSuthra";
            prashnaDS.Tables["Prashna"].Rows.Add(suthraRow);

            suthraRow = prashnaDS.Tables["Prashna"].NewRow();
            suthraRow["Name"] = prashnaNamesHT["MahaSuthra"].ToString(); //"Maha Suthra";
            // Maha row, at index 19. This ends the five unconditional Suthra rows.
            suthraRow["Value"] = prashnaModel.mahaSuthraStr;
            suthraRow["Group"] = "PanchaSuthra";
            suthraRow["GroupP"] = prashnaNamesHT["PanchaSuthraG"].ToString(); //"PanchaSuthra";
            prashnaDS.Tables["Prashna"].Rows.Add(suthraRow);

            // IsNullOrEmpty skips the row when the field is null and also when it is "". The row
            // is then absent rather than blank, so every later row moves up by one index. For
            // example, with all four Beeja and Kshetra strings empty, DinaSapthaBhaga lands at
            // index 20, right after the Maha row.
            if (!string.IsNullOrEmpty(prashnaModel.beejaSputaOneStr))
            {
                suthraRow = prashnaDS.Tables["Prashna"].NewRow();
                suthraRow["Name"] = prashnaNamesHT["BeejaSputa1"].ToString(); //"Beeja Sputa:Jeevadhishtitha..";
                suthraRow["Value"] = prashnaModel.beejaSputaOneStr;
                suthraRow["Group"] = "PanchaSuthra";
                suthraRow["GroupP"] = prashnaNamesHT["PanchaSuthraG"].ToString(); //"PanchaSuthra";
                prashnaDS.Tables["Prashna"].Rows.Add(suthraRow);
            }

            // Each of the four optional rows is tested on its own, so any mix of them can appear,
            // always in the order Beeja1, Kshetra1, Beeja2, Kshetra2. With only
            // kshethraSputaOneStr set, that single row takes index 20 and DinaSapthaBhaga moves to
            // 21.
            if (!string.IsNullOrEmpty(prashnaModel.kshethraSputaOneStr))
            {
                suthraRow = prashnaDS.Tables["Prashna"].NewRow();
                suthraRow["Name"] = prashnaNamesHT["KshetraSputa1"].ToString(); //"Kshetra Sputa:Jeevadhishtitha..";
                suthraRow["Value"] = prashnaModel.kshethraSputaOneStr;
                suthraRow["Group"] = "PanchaSuthra";
                suthraRow["GroupP"] = prashnaNamesHT["PanchaSuthraG"].ToString(); //"PanchaSuthra";
                prashnaDS.Tables["Prashna"].Rows.Add(suthraRow);
            }
            // This row uses key BeejaSputa2 and field beejaSputaTwoStr. The digit in the key
            // matches the word in the field.
            if (!string.IsNullOrEmpty(prashnaModel.beejaSputaTwoStr))
            {
                suthraRow = prashnaDS.Tables["Prashna"].NewRow();
                suthraRow["Name"] = prashnaNamesHT["BeejaSputa2"].ToString(); //"Beeja Sputa:JeevenduKshithija ";
                suthraRow["Value"] = prashnaModel.beejaSputaTwoStr;
                suthraRow["Group"] = "PanchaSuthra";
                suthraRow["GroupP"] = prashnaNamesHT["PanchaSuthraG"].ToString(); //"PanchaSuthra";
                prashnaDS.Tables["Prashna"].Rows.Add(suthraRow);
            }

            // The field is spelled kshethraSputaTwoStr and the key is spelled KshetraSputa2. The h
            // in kshethra appears only in the field.
            if (!string.IsNullOrEmpty(prashnaModel.kshethraSputaTwoStr))
            {
                suthraRow = prashnaDS.Tables["Prashna"].NewRow();
                suthraRow["Name"] = prashnaNamesHT["KshetraSputa2"].ToString(); //"Kshetra Sputa:JeevenduKshithija ";
                suthraRow["Value"] = prashnaModel.kshethraSputaTwoStr;
                suthraRow["Group"] = "PanchaSuthra";
                suthraRow["GroupP"] = prashnaNamesHT["PanchaSuthraG"].ToString(); //"PanchaSuthra";
                prashnaDS.Tables["Prashna"].Rows.Add(suthraRow);
            }

            // DinaSapthaBhaga is added without any test, so it appears even when its string is
            // empty.
            suthraRow = prashnaDS.Tables["Prashna"].NewRow();
            suthraRow["Name"] = prashnaNamesHT["DinaSapthaBhaga"].ToString(); //"DinaSaptha Bhaga";
            suthraRow["Value"] = prashnaModel.dinaSapthaBhagaStr;
            suthraRow["Group"] = "PanchaSuthra";
            suthraRow["GroupP"] = prashnaNamesHT["PanchaSuthraG"].ToString(); //"PanchaSuthra";
            prashnaDS.Tables["Prashna"].Rows.Add(suthraRow);

            // This test checks only for null, unlike the IsNullOrEmpty checks on the Beeja and
            // Kshetra rows. An empty string still produces a row, and that row's Value is empty.
            if (prashnaModel.dinaAshtaBhagaStr != null)
            {
                suthraRow = prashnaDS.Tables["Prashna"].NewRow();
                suthraRow["Name"] = prashnaNamesHT["DinaAshtaBhaga"].ToString(); //"DinaAshta Bhaga";
                suthraRow["Value"] = prashnaModel.dinaAshtaBhagaStr;
                suthraRow["Group"] = "PanchaSuthra";
                suthraRow["GroupP"] = prashnaNamesHT["PanchaSuthraG"].ToString(); //"PanchaSuthra";
                prashnaDS.Tables["Prashna"].Rows.Add(suthraRow);
            }

            // This row is tested separately from the DinaAshtaBhaga row. The Phal row can
            // therefore appear without the Bhaga row. The field here is dinashtaBhagaPhalStr,
            // spelled differently from dinaAshtaBhagaStr.
            if (prashnaModel.dinashtaBhagaPhalStr != null)
            {
                suthraRow = prashnaDS.Tables["Prashna"].NewRow();
                suthraRow["Name"] = prashnaNamesHT["DinaAshtaBhagaPhal"].ToString(); //"DinaAshta Bhaga Phal";
                suthraRow["Value"] = prashnaModel.dinashtaBhagaPhalStr;
                suthraRow["Group"] = "PanchaSuthra";
                suthraRow["GroupP"] = prashnaNamesHT["PanchaSuthraG"].ToString(); //"PanchaSuthra";
                prashnaDS.Tables["Prashna"].Rows.Add(suthraRow);
            }

            suthraRow = prashnaDS.Tables["Prashna"].NewRow();
            // Key TambulaGraha goes with field thambulaGrahaStr. The spellings differ and both
            // stay as written. The row is unconditional.
            suthraRow["Name"] = prashnaNamesHT["TambulaGraha"].ToString(); //"Tambula Graha";
            suthraRow["Value"] = prashnaModel.thambulaGrahaStr;
            suthraRow["Group"] = "PanchaSuthra";
            suthraRow["GroupP"] = prashnaNamesHT["PanchaSuthraG"].ToString(); //"PanchaSuthra";
            prashnaDS.Tables["Prashna"].Rows.Add(suthraRow);

            //santanaThitiSputaOne ,santanaThitiSputaTwo, santanaThitiSputaThree
            suthraRow = prashnaDS.Tables["Prashna"].NewRow();
            // The three santana rows are unconditional. Their keys santanaThiti1 to santanaThiti3
            // start with a lowercase letter, unlike most keys, and the lookup is case-sensitive.
            suthraRow["Name"] = prashnaNamesHT["santanaThiti1"].ToString(); //"santanaThitiSputaOne";
            suthraRow["Value"] = prashnaModel.santanaThitiSputaOneStr;
            suthraRow["Group"] = "PanchaSuthra";
            suthraRow["GroupP"] = prashnaNamesHT["PanchaSuthraG"].ToString(); //"PanchaSuthra";
            prashnaDS.Tables["Prashna"].Rows.Add(suthraRow);

            suthraRow = prashnaDS.Tables["Prashna"].NewRow();
            suthraRow["Name"] = prashnaNamesHT["santanaThiti2"].ToString(); //"santanaThitiSputaTwo";
            // This is the second santana row. Its value field santanaThitiSputaTwoStr matches the
            // key's digit by word.
            suthraRow["Value"] = prashnaModel.santanaThitiSputaTwoStr;
            suthraRow["Group"] = "PanchaSuthra";
            suthraRow["GroupP"] = prashnaNamesHT["PanchaSuthraG"].ToString(); //"PanchaSuthra";
            prashnaDS.Tables["Prashna"].Rows.Add(suthraRow);

            suthraRow = prashnaDS.Tables["Prashna"].NewRow();
            suthraRow["Name"] = prashnaNamesHT["santanaThiti3"].ToString(); //"santanaThitiSputaThree";
            suthraRow["Value"] = prashnaModel.santanaThitiSputaThreeStr;
            suthraRow["Group"] = "PanchaSuthra";
            suthraRow["GroupP"] = prashnaNamesHT["PanchaSuthraG"].ToString(); //"PanchaSuthra";
            // Last PanchaSuthra row. With no optional rows the section spans indices 15 to 24,
            // which is ten rows. With all six optional rows it spans 15 to 30, which is sixteen
            // rows.
            prashnaDS.Tables["Prashna"].Rows.Add(suthraRow);

            // samayaRow starts the Prasne Samaya section. Its group label comes from key "SamahithaG",
            // not from a key named after the section.
            DataRow samayaRow = prashnaDS.Tables["Prashna"].NewRow();
            // The field balannaVarjya has no Str suffix. The Samaya section begins at index 25
            // when no optional PanchaSuthra row was added, and at index 31 when all six were
            // added.
            samayaRow["Name"] = prashnaNamesHT["Balanna"].ToString(); //"Balanna Varjya Nakshathra";
            samayaRow["Value"] = prashnaModel.balannaVarjya;
            samayaRow["Group"] = "Prasne Samaya";
            samayaRow["GroupP"] = prashnaNamesHT["SamahithaG"].ToString(); //"Prasne Samaya";
            prashnaDS.Tables["Prashna"].Rows.Add(samayaRow);

            samayaRow = prashnaDS.Tables["Prashna"].NewRow();
            samayaRow["Name"] = prashnaNamesHT["Gandantha"].ToString(); //"Gandantha";
            // Key "Gandantha" takes its value from nakshatraGandanthaStr. The label key carries no
            // nakshatra prefix.
            samayaRow["Value"] = prashnaModel.nakshatraGandanthaStr;
            samayaRow["Group"] = "Prasne Samaya";
            samayaRow["GroupP"] = prashnaNamesHT["SamahithaG"].ToString(); //"Prasne Samaya";
            prashnaDS.Tables["Prashna"].Rows.Add(samayaRow);

            samayaRow = prashnaDS.Tables["Prashna"].NewRow();
            samayaRow["Name"] = prashnaNamesHT["Ushna"].ToString(); //"Ushna Shikha";
            // Key "Ushna" is shorter than its field ushnaShikhaStr. The English label "Ushna
            // Shikha" restores the second word.
            samayaRow["Value"] = prashnaModel.ushnaShikhaStr;
            samayaRow["Group"] = "Prasne Samaya";
            samayaRow["GroupP"] = prashnaNamesHT["SamahithaG"].ToString(); //"Prasne Samaya";
            prashnaDS.Tables["Prashna"].Rows.Add(samayaRow);

            samayaRow = prashnaDS.Tables["Prashna"].NewRow();
            samayaRow["Name"] = prashnaNamesHT["Visha"].ToString(); //"Visha";
            // Key "Visha" pairs with vishaStr. The default branch uses the same word as label and
            // key.
            samayaRow["Value"] = prashnaModel.vishaStr;
            samayaRow["Group"] = "Prasne Samaya";
            samayaRow["GroupP"] = prashnaNamesHT["SamahithaG"].ToString(); //"Prasne Samaya";
            prashnaDS.Tables["Prashna"].Rows.Add(samayaRow);

            samayaRow = prashnaDS.Tables["Prashna"].NewRow();
            samayaRow["Name"] = prashnaNamesHT["Ashtami"].ToString(); //"Ashtami";
            // Key "Ashtami" pairs with ashtamiStr. The Samaya rows from here on all read Str
            // fields.
            samayaRow["Value"] = prashnaModel.ashtamiStr;
            samayaRow["Group"] = "Prasne Samaya";
            samayaRow["GroupP"] = prashnaNamesHT["SamahithaG"].ToString(); //"Prasne Samaya";
            prashnaDS.Tables["Prashna"].Rows.Add(samayaRow);

            samayaRow = prashnaDS.Tables["Prashna"].NewRow();
            samayaRow["Name"] = prashnaNamesHT["VishtiKarana"].ToString(); //"Vishti Karana";
            // The two Karana rows, Vishti here and Sthira two rows later, are separated by the
            // Riktha Tithi row. Their order follows the sequence of Rows.Add calls, not any
            // grouping by name.
            samayaRow["Value"] = prashnaModel.vishtiKaranaStr;
            samayaRow["Group"] = "Prasne Samaya";
            samayaRow["GroupP"] = prashnaNamesHT["SamahithaG"].ToString(); //"Prasne Samaya";
            prashnaDS.Tables["Prashna"].Rows.Add(samayaRow);

            samayaRow = prashnaDS.Tables["Prashna"].NewRow();
            samayaRow["Name"] = prashnaNamesHT["RikthaTithi"].ToString(); //"Riktha Tithi";
            // Key RikthaTithi pairs with field rikthaTithiStr. The stem is spelled the same in
            // both.
            samayaRow["Value"] = prashnaModel.rikthaTithiStr;
            samayaRow["Group"] = "Prasne Samaya";
            samayaRow["GroupP"] = prashnaNamesHT["SamahithaG"].ToString(); //"Prasne Samaya";
            prashnaDS.Tables["Prashna"].Rows.Add(samayaRow);

            samayaRow = prashnaDS.Tables["Prashna"].NewRow();
            samayaRow["Name"] = prashnaNamesHT["SthiraKarana"].ToString(); //"Sthira Karana";
            // Key SthiraKarana pairs with field sthiraKaranaStr. This row is the eighth in the
            // Samaya section.
            samayaRow["Value"] = prashnaModel.sthiraKaranaStr;
            samayaRow["Group"] = "Prasne Samaya";
            samayaRow["GroupP"] = prashnaNamesHT["SamahithaG"].ToString(); //"Prasne Samaya";
            prashnaDS.Tables["Prashna"].Rows.Add(samayaRow);

            samayaRow = prashnaDS.Tables["Prashna"].NewRow();
            samayaRow["Name"] = prashnaNamesHT["TithiSandhi"].ToString(); //"Tithi Sandhi";
            // Four Sandhi rows follow in a row: Tithi, Nakshtra, Rashi and Amsha. The field here
            // is spelled thithiSandhiStr while the key is TithiSandhi.
            samayaRow["Value"] = prashnaModel.thithiSandhiStr;
            samayaRow["Group"] = "Prasne Samaya";
            samayaRow["GroupP"] = prashnaNamesHT["SamahithaG"].ToString(); //"Prasne Samaya";
            prashnaDS.Tables["Prashna"].Rows.Add(samayaRow);

            samayaRow = prashnaDS.Tables["Prashna"].NewRow();
            samayaRow["Name"] = prashnaNamesHT["NakSandhi"].ToString(); //"Nakshtra Sandhi";
            // Key NakSandhi goes with field nakshtraSandhiStr. The field is spelled nakshtra,
            // unlike nakshatraSuthraStr in the PanchaSuthra section.
            samayaRow["Value"] = prashnaModel.nakshtraSandhiStr;
            samayaRow["Group"] = "Prasne Samaya";
            samayaRow["GroupP"] = prashnaNamesHT["SamahithaG"].ToString(); //"Prasne Samaya";
            prashnaDS.Tables["Prashna"].Rows.Add(samayaRow);

            samayaRow = prashnaDS.Tables["Prashna"].NewRow();
            samayaRow["Name"] = prashnaNamesHT["RashiSandhi"].ToString(); //"Rashi Sandhi";
            // Key RashiSandhi pairs with field rashiSandhiStr. This is the third of the four
            // Sandhi rows.
            samayaRow["Value"] = prashnaModel.rashiSandhiStr;
            samayaRow["Group"] = "Prasne Samaya";
            samayaRow["GroupP"] = prashnaNamesHT["SamahithaG"].ToString(); //"Prasne Samaya";
            prashnaDS.Tables["Prashna"].Rows.Add(samayaRow);

            samayaRow = prashnaDS.Tables["Prashna"].NewRow();
            samayaRow["Name"] = prashnaNamesHT["AmshaSandhi"].ToString(); //"Amsha Sandhi";
            // Key AmshaSandhi pairs with field amshaSandhiStr. It closes the four Sandhi rows.
            samayaRow["Value"] = prashnaModel.amshaSandhiStr;
            samayaRow["Group"] = "Prasne Samaya";
            samayaRow["GroupP"] = prashnaNamesHT["SamahithaG"].ToString(); //"Prasne Samaya";
            prashnaDS.Tables["Prashna"].Rows.Add(samayaRow);

            samayaRow = prashnaDS.Tables["Prashna"].NewRow();
            samayaRow["Name"] = prashnaNamesHT["Gulikodaya"].ToString(); //"Gulikodaya";
            // Key Gulikodaya pairs with field gulikodayaStr. The row is unconditional like the
            // rest of this section.
            samayaRow["Value"] = prashnaModel.gulikodayaStr;
            samayaRow["Group"] = "Prasne Samaya";
            samayaRow["GroupP"] = prashnaNamesHT["SamahithaG"].ToString(); //"Prasne Samaya";
            prashnaDS.Tables["Prashna"].Rows.Add(samayaRow);

            samayaRow = prashnaDS.Tables["Prashna"].NewRow();
            samayaRow["Name"] = prashnaNamesHT["SarpaShira"].ToString(); //"Sarpa Shira";
            // Key SarpaShira goes with field ahiShirasStr. Blocks pair keys and fields by position
            // only, so moving one line without the other would put a value under the wrong label
            // without any error.
            samayaRow["Value"] = prashnaModel.ahiShirasStr;
            samayaRow["Group"] = "Prasne Samaya";
            samayaRow["GroupP"] = prashnaNamesHT["SamahithaG"].ToString(); //"Prasne Samaya";
            prashnaDS.Tables["Prashna"].Rows.Add(samayaRow);

            samayaRow = prashnaDS.Tables["Prashna"].NewRow();
            samayaRow["Name"] = prashnaNamesHT["Ekargala"].ToString(); //"Ekargala";
            // Key Ekargala pairs with field ekargalaStr. Both use the same stem.
            samayaRow["Value"] = prashnaModel.ekargalaStr;
            samayaRow["Group"] = "Prasne Samaya";
            samayaRow["GroupP"] = prashnaNamesHT["SamahithaG"].ToString(); //"Prasne Samaya";
            prashnaDS.Tables["Prashna"].Rows.Add(samayaRow);

            samayaRow = prashnaDS.Tables["Prashna"].NewRow();
            samayaRow["Name"] = prashnaNamesHT["MruthyuYoga"].ToString(); //"MruthyuYoga";
            // Key MruthyuYoga takes its value from dinaMrutyuStr, not from the mruthyuSputa field
            // used in the Trisputadi section. The two rows look alike but read different fields.
            samayaRow["Value"] = prashnaModel.dinaMrutyuStr;
            samayaRow["Group"] = "Prasne Samaya";
            samayaRow["GroupP"] = prashnaNamesHT["SamahithaG"].ToString(); //"Prasne Samaya";
            prashnaDS.Tables["Prashna"].Rows.Add(samayaRow);

            samayaRow = prashnaDS.Tables["Prashna"].NewRow();
            samayaRow["Name"] = prashnaNamesHT["DagdhaYoga"].ToString(); //"Dagdha Yoga";
            // Key DagdhaYoga goes with field dagdaYogaStr. The field drops the h.
            samayaRow["Value"] = prashnaModel.dagdaYogaStr;
            samayaRow["Group"] = "Prasne Samaya";
            samayaRow["GroupP"] = prashnaNamesHT["SamahithaG"].ToString(); //"Prasne Samaya";
            prashnaDS.Tables["Prashna"].Rows.Add(samayaRow);

            samayaRow = prashnaDS.Tables["Prashna"].NewRow();
            samayaRow["Name"] = prashnaNamesHT["PapaDrushti"].ToString(); //"Papa Drushti";
            // Papa Drushti and Papa Udaya are two separate rows with separate fields,
            // papaDrushtiStr and papaUdayaStr.
            samayaRow["Value"] = prashnaModel.papaDrushtiStr;
            samayaRow["Group"] = "Prasne Samaya";
            samayaRow["GroupP"] = prashnaNamesHT["SamahithaG"].ToString(); //"Prasne Samaya";
            prashnaDS.Tables["Prashna"].Rows.Add(samayaRow);

            samayaRow = prashnaDS.Tables["Prashna"].NewRow();
            samayaRow["Name"] = prashnaNamesHT["PapaUdaya"].ToString(); //"Papa Udaya";
            samayaRow["Value"] = prashnaModel.papaUdayaStr;
            samayaRow["Group"] = "Prasne Samaya";
            samayaRow["GroupP"] = prashnaNamesHT["SamahithaG"].ToString(); //"Prasne Samaya";
            prashnaDS.Tables["Prashna"].Rows.Add(samayaRow);

            samayaRow = prashnaDS.Tables["Prashna"].NewRow();
            samayaRow["Name"] = prashnaNamesHT["Trayodashi"].ToString(); //"Trayodashi";
            // Key Trayodashi pairs with trayodashiStr. The Pradosha row follows with its own
            // field.
            samayaRow["Value"] = prashnaModel.trayodashiStr;
            samayaRow["Group"] = "Prasne Samaya";
            samayaRow["GroupP"] = prashnaNamesHT["SamahithaG"].ToString(); //"Prasne Samaya";
            prashnaDS.Tables["Prashna"].Rows.Add(samayaRow);

            samayaRow = prashnaDS.Tables["Prashna"].NewRow();
            samayaRow["Name"] = prashnaNamesHT["Pradosha"].ToString(); //"Pradosha";
            samayaRow["Value"] = prashnaModel.pradoshaStr;
            samayaRow["Group"] = "Prasne Samaya";
            samayaRow["GroupP"] = prashnaNamesHT["SamahithaG"].ToString(); //"Prasne Samaya";
            prashnaDS.Tables["Prashna"].Rows.Add(samayaRow);

            samayaRow = prashnaDS.Tables["Prashna"].NewRow();
            samayaRow["Name"] = prashnaNamesHT["RaviDrushti"].ToString(); //"RaviDrushti";
            // Key RaviDrushti pairs with raviDrushtiStr. Its default-branch label is the key text
            // unchanged.
            samayaRow["Value"] = prashnaModel.raviDrushtiStr;
            samayaRow["Group"] = "Prasne Samaya";
            samayaRow["GroupP"] = prashnaNamesHT["SamahithaG"].ToString(); //"Prasne Samaya";
            prashnaDS.Tables["Prashna"].Rows.Add(samayaRow);

            samayaRow = prashnaDS.Tables["Prashna"].NewRow();
            samayaRow["Name"] = prashnaNamesHT["Sankranthi"].ToString(); //"Sankranthi";
            // Key Sankranthi pairs with sankranthiStr. This is the twenty-third Samaya row.
            samayaRow["Value"] = prashnaModel.sankranthiStr;
            samayaRow["Group"] = "Prasne Samaya";
            samayaRow["GroupP"] = prashnaNamesHT["SamahithaG"].ToString(); //"Prasne Samaya";
            prashnaDS.Tables["Prashna"].Rows.Add(samayaRow);

            samayaRow = prashnaDS.Tables["Prashna"].NewRow();
            samayaRow["Name"] = prashnaNamesHT["Taranukula"].ToString(); //"Taranukula";
            // Key Taranukula goes with field taranukoolaStr. The field spells the stem with oo.
            samayaRow["Value"] = prashnaModel.taranukoolaStr;
            samayaRow["Group"] = "Prasne Samaya";
            samayaRow["GroupP"] = prashnaNamesHT["SamahithaG"].ToString(); //"Prasne Samaya";
            prashnaDS.Tables["Prashna"].Rows.Add(samayaRow);

            samayaRow = prashnaDS.Tables["Prashna"].NewRow();
            samayaRow["Name"] = prashnaNamesHT["Janmashtama"].ToString(); //"Janmashtama";
            // Last Samaya row. The section has 25 unconditional rows, at indices 25 to 49 when no
            // optional PanchaSuthra row was added.
            samayaRow["Value"] = prashnaModel.janmashtamaStr;
            samayaRow["Group"] = "Prasne Samaya";
            samayaRow["GroupP"] = prashnaNamesHT["SamahithaG"].ToString(); //"Prasne Samaya";
            prashnaDS.Tables["Prashna"].Rows.Add(samayaRow);

            // shubhaRow starts the Shubhakala section.
            DataRow shubhaRow = prashnaDS.Tables["Prashna"].NewRow();
            // Key Amritha goes with field amruthaStr. The default branch of getPrashnaNames adds
            // this key after the Ashtamangala keys rather than just before Shubhodaya. Hashtable
            // lookup ignores insertion order, so only the key's presence matters.
            shubhaRow["Name"] = prashnaNamesHT["Amritha"].ToString(); //"Amritha Ghati";
            shubhaRow["Value"] = prashnaModel.amruthaStr;
            shubhaRow["Group"] = "Shubhakala";
            shubhaRow["GroupP"] = prashnaNamesHT["ShubhakalaG"].ToString(); //"Shubhakala";
            prashnaDS.Tables["Prashna"].Rows.Add(shubhaRow);

            shubhaRow = prashnaDS.Tables["Prashna"].NewRow();
            // Key Shubhodaya pairs with shubhodayaStr. With no optional PanchaSuthra rows the
            // Shubhakala section starts at index 50.
            shubhaRow["Name"] = prashnaNamesHT["Shubhodaya"].ToString(); //"Shubhodaya";
            shubhaRow["Value"] = prashnaModel.shubhodayaStr;
            shubhaRow["Group"] = "Shubhakala";
            shubhaRow["GroupP"] = prashnaNamesHT["ShubhakalaG"].ToString(); //"Shubhakala";
            prashnaDS.Tables["Prashna"].Rows.Add(shubhaRow);

            shubhaRow = prashnaDS.Tables["Prashna"].NewRow();
            shubhaRow["Name"] = prashnaNamesHT["ShubhaDrushti"].ToString(); //"ShubhaDrushti";
            // Group is set before Value here, unlike the other rows. Columns are addressed by name
            // and the row is only checked at Rows.Add, so the order of these assignments has no
            // effect.
            shubhaRow["Group"] = "Shubhakala";
            shubhaRow["Value"] = prashnaModel.shubhaDrushtiStr;
            shubhaRow["GroupP"] = prashnaNamesHT["ShubhakalaG"].ToString(); //"Shubhakala";
            prashnaDS.Tables["Prashna"].Rows.Add(shubhaRow);

            shubhaRow = prashnaDS.Tables["Prashna"].NewRow();
            shubhaRow["Name"] = prashnaNamesHT["ShubhaMuhurtha"].ToString(); //"ShubhaMuhurtha";
            // Key ShubhaMuhurtha pairs with shubhaMuhurthaStr. It is the fourth of five Shubhakala
            // rows.
            shubhaRow["Value"] = prashnaModel.shubhaMuhurthaStr;
            shubhaRow["Group"] = "Shubhakala";
            shubhaRow["GroupP"] = prashnaNamesHT["ShubhakalaG"].ToString(); //"Shubhakala";
            prashnaDS.Tables["Prashna"].Rows.Add(shubhaRow);

            shubhaRow = prashnaDS.Tables["Prashna"].NewRow();
            shubhaRow["Name"] = prashnaNamesHT["AmruhaSiddaYoga"].ToString(); //"Amruha SiddaYoga";
            // Key AmruhaSiddaYoga takes its value from shubhaSiddaYogaStr. The key and the field
            // share only the SiddaYoga part.
            shubhaRow["Value"] = prashnaModel.shubhaSiddaYogaStr;
            shubhaRow["Group"] = "Shubhakala";
            shubhaRow["GroupP"] = prashnaNamesHT["ShubhakalaG"].ToString(); //"Shubhakala";
            // Closes the five-row Shubhakala section, which spans indices 50 to 54 when no
            // optional rows were added.
            prashnaDS.Tables["Prashna"].Rows.Add(shubhaRow);

            // mangalaRow starts the Ashtamangala section.
            DataRow mangalaRow = prashnaDS.Tables["Prashna"].NewRow();
            // Key AMNo pairs with ashtaMangalaNoStr. The Ashtamangala section begins at index 55
            // when no optional PanchaSuthra row was added.
            mangalaRow["Name"] = prashnaNamesHT["AMNo"].ToString(); //"AshtaMangalaNo";
            mangalaRow["Value"] = prashnaModel.ashtaMangalaNoStr;
            mangalaRow["Group"] = "Ashtamangala";
            mangalaRow["GroupP"] = prashnaNamesHT["AshtamangalaG"].ToString(); //"Ashtamangala";
            prashnaDS.Tables["Prashna"].Rows.Add(mangalaRow);

            mangalaRow = prashnaDS.Tables["Prashna"].NewRow();
            mangalaRow["Name"] = prashnaNamesHT["AMGraha"].ToString(); //"AshtaMangalaGraha";
            // Joins three model values with hyphens, so parts 3, 5 and 7 give "3-5-7". C# string
            // concatenation turns a null part into an empty piece, so three null parts give "--"
            // rather than an exception.
            mangalaRow["Value"] = prashnaModel.ashtaMangalaGrahaOne + "-" + prashnaModel.ashtaMangalaGrahaTwo + "-" + prashnaModel.ashtaMangalaGrahaThree;
            mangalaRow["Group"] = "Ashtamangala";
            mangalaRow["GroupP"] = prashnaNamesHT["AshtamangalaG"].ToString(); //"Ashtamangala";
            prashnaDS.Tables["Prashna"].Rows.Add(mangalaRow);

            mangalaRow = prashnaDS.Tables["Prashna"].NewRow();
            mangalaRow["Name"] = prashnaNamesHT["AMYoni"].ToString(); //"Ashta Mangala Yoni";
            // Same three-part pattern as the Graha row, using the Yoni fields One, Two and Three.
            // A missing middle value shows as two hyphens side by side.
            mangalaRow["Value"] = prashnaModel.ashtaMangalaYoniOne + "-" + prashnaModel.ashtaMangalaYoniTwo + "-" + prashnaModel.ashtaMangalaYoniThree;
            mangalaRow["Group"] = "Ashtamangala";
            mangalaRow["GroupP"] = prashnaNamesHT["AshtamangalaG"].ToString(); //"Ashtamangala";
            prashnaDS.Tables["Prashna"].Rows.Add(mangalaRow);

            mangalaRow = prashnaDS.Tables["Prashna"].NewRow();
            mangalaRow["Name"] = prashnaNamesHT["AMJantu"].ToString(); //"Ashta Mangala Jantu";
            // Three-part value built from the Jantu fields, in the same One-Two-Three order as the
            // rows above.
            mangalaRow["Value"] = prashnaModel.ashtaMangalaJantuOne + "-" + prashnaModel.ashtaMangalaJantuTwo + "-" + prashnaModel.ashtaMangalaJantuThree;
            mangalaRow["Group"] = "Ashtamangala";
            mangalaRow["GroupP"] = prashnaNamesHT["AshtamangalaG"].ToString(); //"Ashtamangala";
            prashnaDS.Tables["Prashna"].Rows.Add(mangalaRow);

            mangalaRow = prashnaDS.Tables["Prashna"].NewRow();
            mangalaRow["Name"] = prashnaNamesHT["AMPanchabuta"].ToString(); //"AshtaMangalaPanchabuta";
            // The Panchabuta fields are abbreviated as PB (ashtaMangalaPBOne and so on), while the
            // key AMPanchabuta spells the word out.
            mangalaRow["Value"] = prashnaModel.ashtaMangalaPBOne + "-" + prashnaModel.ashtaMangalaPBTwo + "-" + prashnaModel.ashtaMangalaPBThree;
            mangalaRow["Group"] = "Ashtamangala";
            mangalaRow["GroupP"] = prashnaNamesHT["AshtamangalaG"].ToString(); //"Ashtamangala";
            prashnaDS.Tables["Prashna"].Rows.Add(mangalaRow);

            mangalaRow = prashnaDS.Tables["Prashna"].NewRow();
            mangalaRow["Name"] = prashnaNamesHT["AMPaksha"].ToString(); //"AshtaMangalaPaksha";
            // The value comes from pakshaName, a field without the ashtaMangala prefix, and it is
            // stored as one value rather than a three-part join.
            mangalaRow["Value"] = prashnaModel.pakshaName;
            mangalaRow["Group"] = "Ashtamangala";
            mangalaRow["GroupP"] = prashnaNamesHT["AshtamangalaG"].ToString(); //"Ashtamangala";
            prashnaDS.Tables["Prashna"].Rows.Add(mangalaRow);

            mangalaRow = prashnaDS.Tables["Prashna"].NewRow();
            mangalaRow["Name"] = prashnaNamesHT["AMThithi"].ToString(); //"AshtaMangalaThithi";
            // Key AMThithi goes with field ashtaMangalaTithi. The spellings Thithi and Tithi
            // differ, and both stay as written.
            mangalaRow["Value"] = prashnaModel.ashtaMangalaTithi;
            mangalaRow["Group"] = "Ashtamangala";
            mangalaRow["GroupP"] = prashnaNamesHT["AshtamangalaG"].ToString(); //"Ashtamangala";
            prashnaDS.Tables["Prashna"].Rows.Add(mangalaRow);

            mangalaRow = prashnaDS.Tables["Prashna"].NewRow();
            mangalaRow["Name"] = prashnaNamesHT["AMNakshtra"].ToString(); //"AshtaMangala Nakshtra";
            // The three rows from here on read name fields with an asm prefix: asmNakName,
            // asmVaraName and asmRashiName.
            mangalaRow["Value"] = prashnaModel.asmNakName;
            mangalaRow["Group"] = "Ashtamangala";
            mangalaRow["GroupP"] = prashnaNamesHT["AshtamangalaG"].ToString(); //"Ashtamangala";
            prashnaDS.Tables["Prashna"].Rows.Add(mangalaRow);

            mangalaRow = prashnaDS.Tables["Prashna"].NewRow();
            mangalaRow["Name"] = prashnaNamesHT["AMVara"].ToString(); //"AshtaMangala Vara";
            mangalaRow["Value"] = prashnaModel.asmVaraName;
            mangalaRow["Group"] = "Ashtamangala";
            mangalaRow["GroupP"] = prashnaNamesHT["AshtamangalaG"].ToString(); //"Ashtamangala";
            prashnaDS.Tables["Prashna"].Rows.Add(mangalaRow);

            mangalaRow = prashnaDS.Tables["Prashna"].NewRow();
            mangalaRow["Name"] = prashnaNamesHT["AMRashi"].ToString(); //"AshtaMangala Rashi";
            // Last Ashtamangala row. The section spans indices 55 to 64, which is ten rows, when
            // no optional rows were added.
            mangalaRow["Value"] = prashnaModel.asmRashiName;
            mangalaRow["Group"] = "Ashtamangala";
            mangalaRow["GroupP"] = prashnaNamesHT["AshtamangalaG"].ToString(); //"Ashtamangala";
            prashnaDS.Tables["Prashna"].Rows.Add(mangalaRow);

            // visheshaRow starts the Special Prashna Part section, which runs to the end of the table.
            // Its group label key is "VisheshaG".
            DataRow visheshaRow = prashnaDS.Tables["Prashna"].NewRow();
            // Key bimbaSpta starts with a lowercase letter and is abbreviated, and it has to match
            // its Add calls exactly. The Special section begins at index 65 when no optional
            // PanchaSuthra row was added.
            visheshaRow["Name"] = prashnaNamesHT["bimbaSpta"].ToString(); //"Bimba Sputa";
            visheshaRow["Value"] = prashnaModel.bimbaSputaStr;
            visheshaRow["Group"] = "Special Prashna Part";
            visheshaRow["GroupP"] = prashnaNamesHT["VisheshaG"].ToString(); //"Special Prashna Part";
            prashnaDS.Tables["Prashna"].Rows.Add(visheshaRow);

            visheshaRow = prashnaDS.Tables["Prashna"].NewRow();
            // Key pakBimbaSpta goes with field pakshanBimbaSputaStr. Key, field and English label
            // each shorten the prefix differently.
            visheshaRow["Name"] = prashnaNamesHT["pakBimbaSpta"].ToString(); //"Pakshantara Bimba Sputa";
            visheshaRow["Value"] = prashnaModel.pakshanBimbaSputaStr;
            visheshaRow["Group"] = "Special Prashna Part";
            visheshaRow["GroupP"] = prashnaNamesHT["VisheshaG"].ToString(); //"Special Prashna Part";
            prashnaDS.Tables["Prashna"].Rows.Add(visheshaRow);

            visheshaRow = prashnaDS.Tables["Prashna"].NewRow();
            // Key YamaKantaka pairs with yamaKantakaStr. It is the third row of the Special
            // section.
            visheshaRow["Name"] = prashnaNamesHT["YamaKantaka"].ToString(); //"YamaKantaka";
            visheshaRow["Value"] = prashnaModel.yamaKantakaStr;
            visheshaRow["Group"] = "Special Prashna Part";
            visheshaRow["GroupP"] = prashnaNamesHT["VisheshaG"].ToString(); //"Special Prashna Part";
            prashnaDS.Tables["Prashna"].Rows.Add(visheshaRow);

            visheshaRow = prashnaDS.Tables["Prashna"].NewRow();
            // Key KalaSputa pairs with kalaSputaStr. This row is unconditional like every row in
            // this section.
            visheshaRow["Name"] = prashnaNamesHT["KalaSputa"].ToString(); //"Kala Sputa";
            visheshaRow["Value"] = prashnaModel.kalaSputaStr;
            visheshaRow["Group"] = "Special Prashna Part";
            visheshaRow["GroupP"] = prashnaNamesHT["VisheshaG"].ToString(); //"Special Prashna Part";
            prashnaDS.Tables["Prashna"].Rows.Add(visheshaRow);

            visheshaRow = prashnaDS.Tables["Prashna"].NewRow();
            // Key "Ardha" takes its value from ardhaPraharaStr. The English label is "Ardha
            // Prahara Sputa".
            visheshaRow["Name"] = prashnaNamesHT["Ardha"].ToString(); //"Ardha Prahara Sputa";
            visheshaRow["Value"] = prashnaModel.ardhaPraharaStr;
            visheshaRow["Group"] = "Special Prashna Part";
            visheshaRow["GroupP"] = prashnaNamesHT["VisheshaG"].ToString(); //"Special Prashna Part";
            prashnaDS.Tables["Prashna"].Rows.Add(visheshaRow);

            visheshaRow = prashnaDS.Tables["Prashna"].NewRow();
            // Key Bhutodaya pairs with bhutodayaStr. The stem is spelled the same in both.
            visheshaRow["Name"] = prashnaNamesHT["Bhutodaya"].ToString(); //"Bhutodaya";
            visheshaRow["Value"] = prashnaModel.bhutodayaStr;
            visheshaRow["Group"] = "Special Prashna Part";
            visheshaRow["GroupP"] = prashnaNamesHT["VisheshaG"].ToString(); //"Special Prashna Part";
            prashnaDS.Tables["Prashna"].Rows.Add(visheshaRow);

            visheshaRow = prashnaDS.Tables["Prashna"].NewRow();
            // Key AroodaSputa pairs with aroodaSputaStr. It is the seventh Special row.
            visheshaRow["Name"] = prashnaNamesHT["AroodaSputa"].ToString(); //"Arooda Sputa";
            visheshaRow["Value"] = prashnaModel.aroodaSputaStr;
            visheshaRow["Group"] = "Special Prashna Part";
            visheshaRow["GroupP"] = prashnaNamesHT["VisheshaG"].ToString(); //"Special Prashna Part";
            prashnaDS.Tables["Prashna"].Rows.Add(visheshaRow);

            visheshaRow = prashnaDS.Tables["Prashna"].NewRow();
            visheshaRow["Name"] = prashnaNamesHT["VeethiSputa"].ToString(); //"Veethi Sputa";
            visheshaRow["Value"] = prashnaModel.veethiSputaStr;
            visheshaRow["Group"] = "Special Prashna Part";
            visheshaRow["GroupP"] = prashnaNamesHT["VisheshaG"].ToString(); //"Special Prashna Part";
            prashnaDS.Tables["Prashna"].Rows.Add(visheshaRow);

            visheshaRow = prashnaDS.Tables["Prashna"].NewRow();
            // Key ChathraSputa pairs with chathraSputaStr. Both spell the stem with th.
            visheshaRow["Name"] = prashnaNamesHT["ChathraSputa"].ToString(); //"Chathra Sputa";
            visheshaRow["Value"] = prashnaModel.chathraSputaStr;
            visheshaRow["Group"] = "Special Prashna Part";
            visheshaRow["GroupP"] = prashnaNamesHT["VisheshaG"].ToString(); //"Special Prashna Part";
            prashnaDS.Tables["Prashna"].Rows.Add(visheshaRow);
            
            visheshaRow = prashnaDS.Tables["Prashna"].NewRow();
            // Key LagnaRaviYoga pairs with lagnaRaviYogaStr. The English label contains a hyphen
            // that the key does not.
            visheshaRow["Name"] = prashnaNamesHT["LagnaRaviYoga"].ToString(); //"Lagna-Ravi Yoga";
            visheshaRow["Value"] = prashnaModel.lagnaRaviYogaStr;
            visheshaRow["Group"] = "Special Prashna Part";
            visheshaRow["GroupP"] = prashnaNamesHT["VisheshaG"].ToString(); //"Special Prashna Part";
            prashnaDS.Tables["Prashna"].Rows.Add(visheshaRow);
            
            visheshaRow = prashnaDS.Tables["Prashna"].NewRow();
            visheshaRow["Name"] = prashnaNamesHT["SannidhyaSputa"].ToString(); //"Sannidhya Sputa";
            visheshaRow["Value"] = prashnaModel.sannidhyaSputaStr;
            visheshaRow["Group"] = "Special Prashna Part";
            visheshaRow["GroupP"] = prashnaNamesHT["VisheshaG"].ToString(); //"Special Prashna Part";
            prashnaDS.Tables["Prashna"].Rows.Add(visheshaRow);
            
            visheshaRow = prashnaDS.Tables["Prashna"].NewRow();
            // Key ChaitanyaSputa pairs with chaitanyaSputaStr. It is the twelfth Special row.
            visheshaRow["Name"] = prashnaNamesHT["ChaitanyaSputa"].ToString(); //"Chaitanya Sputa";
            visheshaRow["Value"] = prashnaModel.chaitanyaSputaStr;
            visheshaRow["Group"] = "Special Prashna Part";
            visheshaRow["GroupP"] = prashnaNamesHT["VisheshaG"].ToString(); //"Special Prashna Part";
            prashnaDS.Tables["Prashna"].Rows.Add(visheshaRow);
            
            visheshaRow = prashnaDS.Tables["Prashna"].NewRow();
            // Key ChalanaSputa pairs with chalanaSputaStr. The row is built exactly like the
            // quoted-label rows around it.
            visheshaRow["Name"] = prashnaNamesHT["ChalanaSputa"].ToString(); //Chalana Sputa;
            visheshaRow["Value"] = prashnaModel.chalanaSputaStr;
            visheshaRow["Group"] = "Special Prashna Part";
            visheshaRow["GroupP"] = prashnaNamesHT["VisheshaG"].ToString(); //"Special Prashna Part";
            prashnaDS.Tables["Prashna"].Rows.Add(visheshaRow);
            
            visheshaRow = prashnaDS.Tables["Prashna"].NewRow();
            visheshaRow["Name"] = prashnaNamesHT["KaranaSputa"].ToString(); //"Karana Sputa";
            visheshaRow["Value"] = prashnaModel.karanaSputaStr;
            visheshaRow["Group"] = "Special Prashna Part";
            visheshaRow["GroupP"] = prashnaNamesHT["VisheshaG"].ToString(); //"Special Prashna Part";
            prashnaDS.Tables["Prashna"].Rows.Add(visheshaRow);
            
            visheshaRow = prashnaDS.Tables["Prashna"].NewRow();
            // Prasada and Pakshantara Prasada are separate rows with separate fields. The second
            // one reads pAntarprasadaSputaStr.
            visheshaRow["Name"] = prashnaNamesHT["PrasadaSputa"].ToString(); //"Prasada Sputa";
            visheshaRow["Value"] = prashnaModel.prasadaSputaStr;
            visheshaRow["Group"] = "Special Prashna Part";
            visheshaRow["GroupP"] = prashnaNamesHT["VisheshaG"].ToString(); //"Special Prashna Part";
            prashnaDS.Tables["Prashna"].Rows.Add(visheshaRow);
            
            visheshaRow = prashnaDS.Tables["Prashna"].NewRow();
            visheshaRow["Name"] = prashnaNamesHT["AntaraPrasadaSputa"].ToString(); //"Pakshantara Prasada Sputa";
            // The field pAntarprasadaSputaStr starts with a lowercase p, while the key is
            // AntaraPrasadaSputa. Both stay as written.
            visheshaRow["Value"] = prashnaModel.pAntarprasadaSputaStr;
            visheshaRow["Group"] = "Special Prashna Part";
            visheshaRow["GroupP"] = prashnaNamesHT["VisheshaG"].ToString(); //"Special Prashna Part";
            prashnaDS.Tables["Prashna"].Rows.Add(visheshaRow);
            
            visheshaRow = prashnaDS.Tables["Prashna"].NewRow();
            visheshaRow["Name"] = prashnaNamesHT["AnganaSputa"].ToString(); //"Angana Sputa";
            // Key AnganaSputa pairs with anganaSputaStr. It is the seventeenth Special row.
            visheshaRow["Value"] = prashnaModel.anganaSputaStr;
            visheshaRow["Group"] = "Special Prashna Part";
            visheshaRow["GroupP"] = prashnaNamesHT["VisheshaG"].ToString(); //"Special Prashna Part";
            prashnaDS.Tables["Prashna"].Rows.Add(visheshaRow);
            
            visheshaRow = prashnaDS.Tables["Prashna"].NewRow();
            visheshaRow["Name"] = prashnaNamesHT["MukhaMandapaSputa"].ToString(); //"Mukha Mandapa Sputa";
            // Key MukhaMandapaSputa pairs with mukhaMandapaSputaStr. Key and field differ only in
            // the case of the first letter.
            visheshaRow["Value"] = prashnaModel.mukhaMandapaSputaStr;
            visheshaRow["Group"] = "Special Prashna Part";
            visheshaRow["GroupP"] = prashnaNamesHT["VisheshaG"].ToString(); //"Special Prashna Part";
            prashnaDS.Tables["Prashna"].Rows.Add(visheshaRow);
            
            visheshaRow = prashnaDS.Tables["Prashna"].NewRow();
            visheshaRow["Name"] = prashnaNamesHT["DeepaSputa"].ToString(); //"Deepa Sputa";
            // Key DeepaSputa pairs with deepaSputaStr. It is followed by the two Acharya rows.
            visheshaRow["Value"] = prashnaModel.deepaSputaStr;
            visheshaRow["Group"] = "Special Prashna Part";
            visheshaRow["GroupP"] = prashnaNamesHT["VisheshaG"].ToString(); //"Special Prashna Part";
            prashnaDS.Tables["Prashna"].Rows.Add(visheshaRow);
            
            visheshaRow = prashnaDS.Tables["Prashna"].NewRow();
            visheshaRow["Name"] = prashnaNamesHT["AcharyaSputa"].ToString(); //"Acharya Sputa";
            // Acharya and Pakshantara Acharya rows come as a pair, like the two Prasada rows. The
            // second reads pAntarAcharyaSputaStr.
            visheshaRow["Value"] = prashnaModel.acharyaSputaStr;
            visheshaRow["Group"] = "Special Prashna Part";
            visheshaRow["GroupP"] = prashnaNamesHT["VisheshaG"].ToString(); //"Special Prashna Part";
            prashnaDS.Tables["Prashna"].Rows.Add(visheshaRow);
            
            visheshaRow = prashnaDS.Tables["Prashna"].NewRow();
            visheshaRow["Name"] = prashnaNamesHT["AntaraAcharyaSputa"].ToString(); //"Pakshantara Acharya Sputa";
            // The field pAntarAcharyaSputaStr pairs with the key AntaraAcharyaSputa. The field has
            // the extra leading p.
            visheshaRow["Value"] = prashnaModel.pAntarAcharyaSputaStr;
            visheshaRow["Group"] = "Special Prashna Part";
            visheshaRow["GroupP"] = prashnaNamesHT["VisheshaG"].ToString(); //"Special Prashna Part";
            prashnaDS.Tables["Prashna"].Rows.Add(visheshaRow);

            visheshaRow = prashnaDS.Tables["Prashna"].NewRow();
            visheshaRow["Name"] = prashnaNamesHT["Devalaka"].ToString(); //"Devalaka Sputa";
            // Key "Devalaka" takes its value from devalakaSputaStr. The key drops the Sputa
            // suffix.
            visheshaRow["Value"] = prashnaModel.devalakaSputaStr;
            visheshaRow["Group"] = "Special Prashna Part";
            visheshaRow["GroupP"] = prashnaNamesHT["VisheshaG"].ToString(); //"Special Prashna Part";
            prashnaDS.Tables["Prashna"].Rows.Add(visheshaRow);

            visheshaRow = prashnaDS.Tables["Prashna"].NewRow();
            // Key "Dhwaja" with field dhwajaSputaStr is the final row. It lands at index 87 when
            // no optional rows were added, giving 88 rows, and at index 93 when all six were
            // added, giving 94.
            visheshaRow["Name"] = prashnaNamesHT["Dhwaja"].ToString(); //"Dhwaja Sputa";
            visheshaRow["Value"] = prashnaModel.dhwajaSputaStr;
            visheshaRow["Group"] = "Special Prashna Part";
            visheshaRow["GroupP"] = prashnaNamesHT["VisheshaG"].ToString(); //"Special Prashna Part";
            prashnaDS.Tables["Prashna"].Rows.Add(visheshaRow);
            // Each row is still in the Added row state, because AcceptChanges is not called. A
            // caller that checks RowState or calls GetChanges sees every row as new.
            return prashnaDS;
        }

        /// <summary>
        /// Fills prashnaNamesHT with one label per key for the language in ConfigValue.langCode.
        /// The switch matches "KAN" and "MAL" exactly and case-sensitively. Any other code,
        /// including null, falls to default, which stores English text. Each branch adds the same
        /// 103 keys, in slightly different orders, so getPrashnaDS finds every key it reads
        /// whatever the language.
        /// </summary>
        private void getPrashnaNames()
        {
            // The language code is read once here, so all labels in one DataSet come from a single
            // branch even if the setting changes while the rows are being built.
            switch (ConfigValue.langCode)
            {
                // Kannada-script labels. Several Suthra labels here carry an extra part after " -
                // " that the English labels lack, so the displayed name can be longer than the key
                // suggests.
                case "KAN":
                    // The seven section keys, each ending in G, come first, and getPrashnaDS reads
                    // them only for the GroupP column. The order of Add calls has no effect on
                    // lookup.
                    prashnaNamesHT.Add("TrisputadiG", "ತ್ರಿಸ್ಫುಟಾದಿ ಗಣಿತ"); //"Trisputadi Ganitha";
                    prashnaNamesHT.Add("DoomadiG", "ದೂಮಾದಿ ಪಂಚಸ್ಫುಟ");  //"Doomadi Pancha Sputa";
                    prashnaNamesHT.Add("PanchaSuthraG", "ಪಂಚಸೂತ್ರ"); //"PanchaSuthra";
                    prashnaNamesHT.Add("SamahithaG", "ಪ್ರಶ್ನೆ ಸಮಯ"); //"Prasne Samaya";
                    prashnaNamesHT.Add("ShubhakalaG", "ಶುಭಕಾಲ"); //"Shubhakala";
                    prashnaNamesHT.Add("AshtamangalaG", "ಅಷ್ಟಮಂಗಲ"); //"Ashtamangala";
                    prashnaNamesHT.Add("VisheshaG", "ವಿಶೇಷ ಪ್ರಶ್ನೆ  ಸ್ಫುಟಗಳು"); //"Special Prashna Part";
                    prashnaNamesHT.Add("TriSputa", "ತ್ರಿಸ್ಫುಟ"); //"Tri Sputa";
                    prashnaNamesHT.Add("Chatusputa", "ಚತುಸ್ಫುಟ"); //"Chatusputa";
                    prashnaNamesHT.Add("PanchaSputa", "ಪಂಚ ಸ್ಫುಟ"); //"Pancha Sputa";
                    prashnaNamesHT.Add("PranaSputa", "ಪ್ರಾಣ ಸ್ಫುಟ"); //"Prana Sputa";
                    prashnaNamesHT.Add("DehaSputa", "ದೇಹಸ್ಫುಟ"); //"Deha Sputa";
                    prashnaNamesHT.Add("MrutyuSputa", "ಮೃತ್ಯು ಸ್ಫುಟ"); //"Mrutyu Sputa";
                    prashnaNamesHT.Add("STrisputa", "ಸೂಕ್ಷ್ಮ ತ್ರಿಸ್ಫುಟ"); //"Sukshma Trisputa";
                    prashnaNamesHT.Add("DoomaSputa", "ದೂಮ ಸ್ಫುಟ"); //"Dooma Sputa";
                    prashnaNamesHT.Add("VyateepathaSputa", "ವ್ಯತೀಪಾತ ಸ್ಫುಟ"); //"Vyateepatha Sputa";
                    prashnaNamesHT.Add("PariveshaSputa", "ಪರಿವೇಷ ಸ್ಫುಟ"); //"Parivesha Sputa";
                    prashnaNamesHT.Add("IndraChapaSputa", "ಇಂದ್ರಚಾಪ ಸ್ಫುಟ"); //"Indrachapa Sputa";
                    prashnaNamesHT.Add("Upakethu", "ಉಪಕೇತು ಸ್ಫುಟ"); //"Upakethu Sputa";
                    prashnaNamesHT.Add("ChandraKriya", "ಚಂದ್ರ ಕ್ರಿಯಾ"); //"Chandra Kriya";
                    prashnaNamesHT.Add("Chandravastha", "ಚಂದ್ರ ಅವಸ್ಥಾ"); //"Chandravastha";
                    prashnaNamesHT.Add("ChandraVela", "ಚಂದ್ರ ವೇಲಾ"); //"Chandra Vela";
                    prashnaNamesHT.Add("SamanyaSputa", "ಸಾಮಾನ್ಯ ಸೂತ್ರ - ಪೃಥ್ವಿ"); //"Samanya Suthra";
                    prashnaNamesHT.Add("AdhipaSuthra", "ಅಧಿಪ ಸೂತ್ರ - ಜಲ"); //"Adhipa Suthra";
                    prashnaNamesHT.Add("AmshaSuthra", "ಅಂಶ ಸೂತ್ರ - ಅಗ್ನಿ"); //"AmshaSuthra";
                    prashnaNamesHT.Add("NakSuthra", "ನಕ್ಷತ್ರ ಸೂತ್ರ - ವಾಯು"); //"Nakshtra Suthra";
                    prashnaNamesHT.Add("MahaSuthra", "ಮಹಾ ಸೂತ್ರ - ಆಕಾಶ"); //"Maha Suthra";
                    // Beeja and Kshetra labels in three numbered variants. The text after the
                    // colon is what tells them apart on screen.
                    prashnaNamesHT.Add("BeejaSputa1", "ಬೀಜ ಸ್ಫುಟ:ಜೀವಾಧಿಷ್ಠಿತ"); //"Beeja Sputa:Jeevadhishtitha..";
                    prashnaNamesHT.Add("KshetraSputa1", "ಕ್ಷೇತ್ರ ಸ್ಫುಟ:ಜೀವಾಧಿಷ್ಠಿತ"); //"Kshetra Sputa:Jeevadhishtitha..";
                    prashnaNamesHT.Add("BeejaSputa2", "ಬೀಜ ಸ್ಫುಟ:ಜೀವೇಂದು ಕ್ಷಿತಿಜ");  //"Beeja Sputa:JeevenduKshithija ";
                    prashnaNamesHT.Add("KshetraSputa2", "ಕ್ಷೇತ್ರ ಸ್ಫುಟ:ಜೀವೇಂದು ಕ್ಷಿತಿಜ");  //"Kshetra Sputa:JeevenduKshithija ";
                    prashnaNamesHT.Add("BeejaSputa3", "ಬೀಜ ಸ್ಫುಟ:ರವೀಂದುಶುಕ್ರಾವನಿಜೈ"); //"Beeja Sputa:RaveenduShukraavanijai ";
                    prashnaNamesHT.Add("KshetraSputa3", "ಕ್ಷೇತ್ರ ಸ್ಫುಟ:ರವೀಂದುಶುಕ್ರಾವಣಿಜೈ"); //"Kshetra Sputa:RaveenduShukraavanijai ";
                    prashnaNamesHT.Add("DinaSapthaBhaga", "ದಿನ ಸಪ್ತ ಭಾಗ"); //"DinaSaptha Bhaga";
                    prashnaNamesHT.Add("DinaAshtaBhaga", "ದಿನ ಅಷ್ಟ ಭಾಗ"); //"DinaAshta Bhaga";
                    prashnaNamesHT.Add("DinaAshtaBhagaPhal", "ದಿನಾಷ್ಠ ಭಾಗ ಫಲ"); //"DinaAshta Bhaga Phal";
                    prashnaNamesHT.Add("TambulaGraha", "ತಾಂಬೂಲ ಗ್ರಹ"); //"Tambula Graha";
                    prashnaNamesHT.Add("Balanna", "ಬಾಲಾನ್ನ ವರ್ಜ್ಯ ನಕ್ಷತ್ರ"); //"Balanna Varjya Nakshathra";
                    prashnaNamesHT.Add("Gandantha", "ಗಂಡಾಂತ"); //"Gandantha";
                    prashnaNamesHT.Add("Ushna", "ಉಷ್ಣ ಶಿಖಾ"); //"Ushna Shikha";
                    prashnaNamesHT.Add("Visha", "ವಿಷ"); //"Visha";
                    prashnaNamesHT.Add("Ashtami", "ಅಷ್ಟಮಿ"); //"Ashtami";
                    prashnaNamesHT.Add("VishtiKarana", "ವಿಷ್ಟಿ ಕರಣ"); //"Vishti Karana";
                    prashnaNamesHT.Add("RikthaTithi", "ರಿಕ್ತ ತಿಥಿ"); //"Riktha Tithi";
                    prashnaNamesHT.Add("SthiraKarana", "ಸ್ಥಿರ ಕರಣ"); //"Sthira Karana";
                    prashnaNamesHT.Add("TithiSandhi", "ತಿಥಿ ಸಂಧಿ"); //"Tithi Sandhi";
                    prashnaNamesHT.Add("NakSandhi", "ನಕ್ಷತ್ರ ಸಂಧಿ"); //"Nakshtra Sandhi";
                    prashnaNamesHT.Add("RashiSandhi", "ರಾಶಿ ಸಂಧಿ"); //"Rashi Sandhi";
                    prashnaNamesHT.Add("AmshaSandhi", "ಅಂಶ ಸಂಧಿ"); //"Amsha Sandhi";
                    prashnaNamesHT.Add("Gulikodaya", "ಗುಳಿಕೋದಯ"); //"Gulikodaya";
                    prashnaNamesHT.Add("SarpaShira", "ಸಾರ್ಪ ಶಿರ"); //"Sarpa Shira";
                    prashnaNamesHT.Add("Ekargala", "ಏಕಾರ್ಗಳ"); //"Ekargala";
                    prashnaNamesHT.Add("MruthyuYoga", "ಮೃತ್ಯು ಯೋಗ"); //"Mruthyu Yoga";
                    prashnaNamesHT.Add("DagdhaYoga", "ದಗ್ಧ ಯೋಗ"); //"Dagdha Yoga";
                    prashnaNamesHT.Add("PapaDrushti", "ಪಾಪ ದೃಷ್ಠಿ"); //"Papa Drushti";
                    prashnaNamesHT.Add("PapaUdaya", "ಪಾಪ ಉದಯ"); //"Papa Udaya";
                    prashnaNamesHT.Add("Trayodashi", "ತ್ರಯೋದಶಿ"); //"Trayodashi";
                    prashnaNamesHT.Add("Pradosha", "ಪ್ರದೋಷ"); //"Pradosha";
                    prashnaNamesHT.Add("RaviDrushti", "ರವಿ ದೃಷ್ಠಿ"); //"RaviDrushti";
                    prashnaNamesHT.Add("Sankranthi", "ಸಂಕ್ರಾಂತಿ"); //"Sankranthi";
                    prashnaNamesHT.Add("Taranukula", "ತಾರಾನುಕೂಲ"); //"Taranukula";
                    prashnaNamesHT.Add("Janmashtama", "ಜನ್ಮಾಷ್ಟಮ"); //"Janmashtama";
                    prashnaNamesHT.Add("Amritha", "ಅಮೃತ ಘಟಿ"); //"Amritha Ghati";
                    prashnaNamesHT.Add("Shubhodaya", "ಶುಭೋದಯ"); //"Shubhodaya";
                    prashnaNamesHT.Add("ShubhaDrushti", "ಶುಭ ದೃಷ್ಠಿ"); //"ShubhaDrushti";
                    prashnaNamesHT.Add("ShubhaMuhurtha", "ಶುಭ ಮುಹೂರ್ತ"); //"ShubhaMuhurtha";
                    prashnaNamesHT.Add("AmruhaSiddaYoga", "ಅಮೃತ ಸಿಧ್ಧಿ ಯೋಗ"); //"Amruha SiddaYoga";
                    prashnaNamesHT.Add("AMNo", "ಅಷ್ಟಮಂಗಲ ಸಂಖ್ಯೆ"); //"AshtaMangalaNo";
                    prashnaNamesHT.Add("AMGraha", "ಆಷ್ಟ ಮಂಗಲ ಗ್ರಹ"); //"AshtaMangalaGraha";
                    prashnaNamesHT.Add("AMYoni", "ಅಷ್ಟ ಮಂಗಲ ಯೋನಿ"); //"Ashta Mangala Yoni";
                    prashnaNamesHT.Add("AMJantu", "ಅಷ್ಟ ಮಂಗಲ ಜಂತು"); //"Ashta Mangala Jantu";
                    prashnaNamesHT.Add("AMPanchabuta", "ಅಷ್ಟ ಮಂಗಲ ಪಂಚಭೂತ"); //"AshtaMangalaPanchabuta";
                    prashnaNamesHT.Add("AMPaksha", "ಅಷ್ಟ ಮಂಗಲ ಪಕ್ಷ"); //"AshtaMangalaPaksha";
                    prashnaNamesHT.Add("AMThithi", "ಅಷ್ಟ ಮಂಗಲ ತಿಥಿ"); //"AshtaMangalaThithi";
                    prashnaNamesHT.Add("AMNakshtra", "ಅಷ್ಟ ಮಂಗಲ ನಕ್ಷತ್ರ"); //"AshtaMangala Nakshtra";
                    prashnaNamesHT.Add("AMVara", "ಅಷ್ಟ ಮಂಗಲ ವಾರ"); //"AshtaMangala Vara";
                    prashnaNamesHT.Add("AMRashi", "ಅಷ್ಟ ಮಂಗಲ ರಾಶಿ"); //"AshtaMangala Rashi";
                    // The santana labels end with "..", and that text is shown as stored in the
                    // Name column.
                    prashnaNamesHT.Add("santanaThiti1", "ಸಂತಾನ ತಿಥಿಸ್ಫುಟ:ಪಂಚಗ್ನಶಶಿನ.."); //"SantanaThitiSputa:PanchagnaShashina";
                    prashnaNamesHT.Add("santanaThiti2", "ಸಂತಾನ ತಿಥಿಸ್ಫುಟ:ಚಂದ್ರಸ್ಥತ್ವಾ.."); //"SantanaThitiSputa:Chandrasthathwa";
                    prashnaNamesHT.Add("santanaThiti3", "ಸಂತಾನ ತಿಥಿಸ್ಫುಟ:ರವೀಂದುಶುಕ್ರ.."); //"SantanaThitiSputa:RaveendushukraaVanijai";
                    prashnaNamesHT.Add("YamaKantaka", "ಯಮ ಕಂಟಕ"); //"YamaKantaka";
                    prashnaNamesHT.Add("KalaSputa", "ಕಾಲ ಸ್ಫುಟ"); //"Kala Sputa";
                    prashnaNamesHT.Add("Bhutodaya", "ಭೂತೋದಯ"); //"Bhutodaya";
                    prashnaNamesHT.Add("AroodaSputa", "ಆರೂಢ ಸ್ಫುಟ"); //"Arooda Sputa";
                    prashnaNamesHT.Add("VeethiSputa", "ವೀಥಿ ಸ್ಫುಟ"); //"Veethi Sputa";
                    prashnaNamesHT.Add("ChathraSputa", "ಛತ್ರ ಸ್ಫುಟ"); //"Chathra Sputa";
                    prashnaNamesHT.Add("LagnaRaviYoga", "ಲಗ್ನ ರವಿ ಯೋಗ"); //"Lagna-Ravi Yoga";
                    prashnaNamesHT.Add("SannidhyaSputa", "ಸಾನ್ನಿಧ್ಯ ಸ್ಫುಟ"); //"Sannidhya Sputa";
                    prashnaNamesHT.Add("ChaitanyaSputa", "ಚೈತನ್ಯ ಸ್ಫುಟ"); //"Chaitanya Sputa";
                    prashnaNamesHT.Add("ChalanaSputa", "ಚಲನ ಸ್ಫುಟ"); //Chalana Sputa;
                    prashnaNamesHT.Add("KaranaSputa", "ಕಾರಣ ಸ್ಫುಟ"); //"Karana Sputa";
                    prashnaNamesHT.Add("PrasadaSputa", "ಪ್ರಾಸಾದ ಸ್ಫುಟ"); //"Prasada Sputa";
                    prashnaNamesHT.Add("AntaraPrasadaSputa", "ಪಕ್ಷಾಂತರ ಪ್ರಾಸಾದ ಸ್ಫುಟ"); //"Pakshantara Prasada Sputa";
                    prashnaNamesHT.Add("AnganaSputa", "ಅಂಗಣ ಸ್ಫುಟ"); //"Angana Sputa";
                    prashnaNamesHT.Add("MukhaMandapaSputa", "ಮುಖ ಮಂಡಪ ಸ್ಫುಟ"); //"Mukha Mandapa Sputa";
                    prashnaNamesHT.Add("DeepaSputa", "ದೀಪ ಸ್ಫುಟ"); //"Deepa Sputa";
                    prashnaNamesHT.Add("AcharyaSputa", "ಆಚಾರ್ಯ ಸ್ಫುಟ"); //"Acharya Sputa";
                    prashnaNamesHT.Add("AntaraAcharyaSputa", "ಪಕ್ಷಾಂತರ ಆಚಾರ್ಯ ಸ್ಫುಟ"); //"Pakshantara Acharya Sputa";
                    prashnaNamesHT.Add("Devalaka", "ದೇವಲಕ ಸ್ಫುಟ"); //"Devalaka Sputa";
                    prashnaNamesHT.Add("Dhwaja", "ಧ್ವಜ ಸ್ಫುಟ"); //"Dhwaja Sputa";
                    prashnaNamesHT.Add("Ardha", "ಅರ್ಧ ಪ್ರಹಾರ ಸ್ಫುಟ"); //"Ardha Prahara Sputa";
                    prashnaNamesHT.Add("bimbaSpta", "ಬಿಂಬ ಸ್ಫುಟ"); //"Bimba Sputa";
                    prashnaNamesHT.Add("pakBimbaSpta", "ಪಕ್ಷಾಂತರ ಬಿಂಬ ಸ್ಫುಟ"); //"Pakshantara Bimba Sputa";
                    break;
                case "MAL":
                    prashnaNamesHT.Add("TrisputadiG", "ത്രിസ്ഫുടാദി ഗണിതം"); //"Trisputadi Ganitha";
                    prashnaNamesHT.Add("DoomadiG", "ധൂമാദി പഞ്ചസ്ഫുടം");  //"Doomadi Pancha Sputa";
                    prashnaNamesHT.Add("PanchaSuthraG", "പഞ്ചസൂത്രങ്ങള്\u200D"); //"PanchaSuthra";
                    prashnaNamesHT.Add("SamahithaG", "പൃച്ഛാസമായം"); //"Prasne Samaya";
                    prashnaNamesHT.Add("ShubhakalaG", "ശുഭകാലം"); //"Shubhakala";
                    prashnaNamesHT.Add("AshtamangalaG", "അഷ്ടമംഗലം"); //"Ashtamangala";
                    prashnaNamesHT.Add("VisheshaG", "വിശേഷ സ്ഫുടങ്ങള്\u200D"); //"Special Prashna Part";
                    prashnaNamesHT.Add("TriSputa", "ത്രിസ്ഫുടം"); //"Tri Sputa";
                    prashnaNamesHT.Add("Chatusputa", "ചതുസ്ഫുടം"); //"Chatusputa";
                    prashnaNamesHT.Add("PanchaSputa", "പഞ്ചസ്ഫുടം"); //"Pancha Sputa";
                    prashnaNamesHT.Add("PranaSputa", "പ്രാണസ്ഫുടം"); //"Prana Sputa";
                    prashnaNamesHT.Add("DehaSputa", "ദേഹസ്ഫുടം"); //"Deha Sputa";
                    prashnaNamesHT.Add("MrutyuSputa", "മൃത്യുസ്ഫുടം"); //"Mrutyu Sputa";
                    prashnaNamesHT.Add("STrisputa", "സൂക്ഷ്മ ത്രിസ്ഫുടം"); //"Sukshma Trisputa";
                    prashnaNamesHT.Add("DoomaSputa", "ധൂമസ്ഫുടം"); //"Dooma Sputa";
                    prashnaNamesHT.Add("VyateepathaSputa", "വ്യതീപാതസ്ഫുടം"); //"Vyateepatha Sputa";
                    prashnaNamesHT.Add("PariveshaSputa", "പരിവേഷസ്ഫുടം"); //"Parivesha Sputa";
                    prashnaNamesHT.Add("IndraChapaSputa", "ഇംദ്രചാപസ്ഫുടം"); //"Indrachapa Sputa";
                    prashnaNamesHT.Add("Upakethu", "ഉപകേതുസ്ഫുടം"); //"Upakethu Sputa";
                    prashnaNamesHT.Add("ChandraKriya", "ചന്ദ്രക്രിയാ"); //"Chandra Kriya";
                    prashnaNamesHT.Add("Chandravastha", "ചന്ദ്രാവസ്ഥാ"); //"Chandravastha";
                    prashnaNamesHT.Add("ChandraVela", "ചന്ദ്രവേലാ"); //"Chandra Vela";
                    prashnaNamesHT.Add("SamanyaSputa", "സാമന്യസൂത്രം - പൃഥ്വീ"); //"Samanya Suthra";
                    prashnaNamesHT.Add("AdhipaSuthra", "അധിപസൂത്രം - ജലം"); //"Adhipa Suthra";
                    prashnaNamesHT.Add("AmshaSuthra", "അംശസൂത്രം - അഗ്നി"); //"AmshaSuthra";
                    prashnaNamesHT.Add("NakSuthra", "നക്ഷത്രസൂത്രം - വയു"); //"Nakshtra Suthra";
                    prashnaNamesHT.Add("MahaSuthra", "മഹാസൂത്രം - ആകാശം"); //"Maha Suthra";
                    prashnaNamesHT.Add("BeejaSputa1", "ബീജസ്ഫുടം:ജീവാധിഷ്ഠിത.."); //"Beeja Sputa:Jeevadhishtitha..";
                    prashnaNamesHT.Add("KshetraSputa1", "ക്ഷേത്രസ്ഫുടം:ജീവാധിഷ്ഠിത.."); //"Kshetra Sputa:Jeevadhishtitha..";
                    prashnaNamesHT.Add("BeejaSputa2", "ബീജസ്ഫുടം:ജീവേന്ദുക്ഷിതിജ..");  //"Beeja Sputa:JeevenduKshithija ";
                    prashnaNamesHT.Add("KshetraSputa2", "ക്ഷേത്രസ്ഫുടം:ജീവേന്ദുക്ഷിതിജ..");  //"Kshetra Sputa:JeevenduKshithija ";
                    prashnaNamesHT.Add("BeejaSputa3", "ബീജസ്ഫുടം: രവീന്ദുശുക്രാവനിജൈ.."); //"Beeja Sputa:RaveenduShukraavanijai ";
                    prashnaNamesHT.Add("KshetraSputa3", "ക്ഷേത്രസ്ഫുടം: രവീന്ദുശുക്രാവനിജൈ.."); //"Kshetra Sputa:RaveenduShukraavanijai ";
                    prashnaNamesHT.Add("DinaSapthaBhaga", "ദിനസപ്തഭാഗ"); //"DinaSaptha Bhaga";
                    // This label ends with a space, and the next label has two spaces inside it.
                    // Labels reach the Name column unchanged, so that spacing is displayed as
                    // stored.
                    prashnaNamesHT.Add("DinaAshtaBhaga", "ദിനാഷ്ടഭാഗ "); //"DinaAshta Bhaga";
                    prashnaNamesHT.Add("DinaAshtaBhagaPhal", "ദിനാഷ്ടഭാഗ  ഫലം"); //"DinaAshta Bhaga Phal";
                    prashnaNamesHT.Add("TambulaGraha", "താംബൂല ഗ്രഹം"); //"Tambula Graha";
                    prashnaNamesHT.Add("Balanna", "ബാലാന്ന വര്\u200Dജ്യ നക്ഷത്രം"); //"Balanna Varjya Nakshathra";
                    prashnaNamesHT.Add("Gandantha", "ഗണ്ഡാന്തം"); //"Gandantha";
                    prashnaNamesHT.Add("Ushna", "ഉഷ്ണ ശിഖാ"); //"Ushna Shikha";
                    prashnaNamesHT.Add("Visha", "വിഷ"); //"Visha";
                    prashnaNamesHT.Add("Ashtami", "അഷടമി"); //"Ashtami";
                    prashnaNamesHT.Add("VishtiKarana", "വിഷടികരണം"); //"Vishti Karana";
                    prashnaNamesHT.Add("RikthaTithi", "രിക്തതിഥി"); //"Riktha Tithi";
                    prashnaNamesHT.Add("SthiraKarana", "സ്ഥിരകരണം"); //"Sthira Karana";
                    prashnaNamesHT.Add("TithiSandhi", "തിഥിസന്ധി"); //"Tithi Sandhi";
                    prashnaNamesHT.Add("NakSandhi", "നക്ഷത്രസന്ധി"); //"Nakshtra Sandhi";
                    prashnaNamesHT.Add("RashiSandhi", "രാശിസന്ധി"); //"Rashi Sandhi";
                    prashnaNamesHT.Add("AmshaSandhi", "അംശസന്ധി"); //"Amsha Sandhi";
                    prashnaNamesHT.Add("Gulikodaya", "ഗുളികോദയ"); //"Gulikodaya";
                    prashnaNamesHT.Add("SarpaShira", "സാര്\u200Dപശിര"); //"Sarpa Shira";
                    prashnaNamesHT.Add("Ekargala", "ഏകാര്\u200Dഗള"); //"Ekargala";
                    prashnaNamesHT.Add("MruthyuYoga", "മൃത്യുയോഗ"); //"Mruthyu Yoga";
                    prashnaNamesHT.Add("DagdhaYoga", "ദഗ്ധയോഗ"); //"Dagdha Yoga";
                    prashnaNamesHT.Add("PapaDrushti", "പാപദൃഷ്ഠി"); //"Papa Drushti";
                    prashnaNamesHT.Add("PapaUdaya", "പാപോദയ"); //"Papa Udaya";
                    prashnaNamesHT.Add("Trayodashi", "ത്രയോദശി"); //"Trayodashi";
                    prashnaNamesHT.Add("Pradosha", "പ്രദോഷ"); //"Pradosha";
                    prashnaNamesHT.Add("RaviDrushti", "രവിദൃഷ്ടി"); //"RaviDrushti";
                    prashnaNamesHT.Add("Sankranthi", "സംക്രാന്തി"); //"Sankranthi";
                    prashnaNamesHT.Add("Taranukula", "താരാനുകൂലം"); //"Taranukula";
                    prashnaNamesHT.Add("Janmashtama", "ജന്മാഷടമ"); //"Janmashtama";
                    prashnaNamesHT.Add("Amritha", "അമൃതഘടി"); //"Amritha Ghati";
                    prashnaNamesHT.Add("Shubhodaya", "ശുഭോദയ"); //"Shubhodaya";
                    prashnaNamesHT.Add("ShubhaDrushti", "ശുഭദൃഷ്ഠി"); //"ShubhaDrushti";
                    prashnaNamesHT.Add("ShubhaMuhurtha", "ശുഭമുഹൂര്\u200Dതം"); //"ShubhaMuhurtha";
                    prashnaNamesHT.Add("AmruhaSiddaYoga", "അമൃതസിദ്ധിയോഗം"); //"Amruha SiddaYoga";
                    // In this branch the AMNo label is the same text as the AshtamangalaG section
                    // label, so this row's Name and its GroupP read alike.
                    prashnaNamesHT.Add("AMNo", "അഷ്ടമംഗലം"); //"AshtaMangalaNo";
                    prashnaNamesHT.Add("AMGraha", "അഷ്ടമംഗല ഗ്രഹം"); //"AshtaMangalaGraha";
                    prashnaNamesHT.Add("AMYoni", "അഷ്ടമംഗല യോനി"); //"Ashta Mangala Yoni";
                    prashnaNamesHT.Add("AMJantu", "അഷ്ടമംഗല ജന്തു"); //"Ashta Mangala Jantu";
                    prashnaNamesHT.Add("AMPanchabuta", "അഷ്ടമംഗല പഞ്ചഭൂതം"); //"AshtaMangalaPanchabuta";
                    prashnaNamesHT.Add("AMPaksha", "അഷ്ടമംഗല പക്ഷം"); //"AshtaMangalaPaksha";
                    prashnaNamesHT.Add("AMThithi", "അഷ്ടമംഗല തിഥി"); //"AshtaMangalaThithi";
                    prashnaNamesHT.Add("AMNakshtra", "അഷ്ടമംഗല നക്ഷത്രം"); //"AshtaMangala Nakshtra";
                    prashnaNamesHT.Add("AMVara", "അഷ്ടമംഗല ദിനം"); //"AshtaMangala Vara";
                    prashnaNamesHT.Add("AMRashi", "അഷ്ടമംഗല രാശി"); //"AshtaMangala Rashi";
                    prashnaNamesHT.Add("santanaThiti1", "സന്താന തിഥിസ്ഫുടം : പഞ്ചഗ്നശശിന..."); //"SantanaThitiSputa:PanchagnaShashina";
                    prashnaNamesHT.Add("santanaThiti2", "സന്താന തിഥിസ്ഫുടം : ചന്ദ്രസ്ഥത്വാ..."); //"SantanaThitiSputa:Chandrasthathwa";
                    prashnaNamesHT.Add("santanaThiti3", "സന്താന തിഥിസ്ഫുടം : രവീന്ദുശുക്രാവനിജൈ.."); //"SantanaThitiSputa:RaveendushukraaVanijai";
                    prashnaNamesHT.Add("YamaKantaka", "യമ കംടകസ്ഫുടം"); //"YamaKantaka";
                    prashnaNamesHT.Add("KalaSputa", "കാലസ്ഫുടം"); //"Kala Sputa";
                    prashnaNamesHT.Add("Bhutodaya", "ഭൂതോദയം"); //"Bhutodaya";
                    prashnaNamesHT.Add("AroodaSputa", "ആരൂഢ സ്ഫുടം"); //"Arooda Sputa";
                    prashnaNamesHT.Add("VeethiSputa", "വീഥിസ്ഫുടം"); //"Veethi Sputa";
                    prashnaNamesHT.Add("ChathraSputa", "ഛത്രസ്ഫുടം"); //"Chathra Sputa";
                    prashnaNamesHT.Add("LagnaRaviYoga", "ലഗ്നരവി യോഗസ്ഫുടം"); //"Lagna-Ravi Yoga";
                    prashnaNamesHT.Add("SannidhyaSputa", "സാന്നിധ്യസ്ഫുടം"); //"Sannidhya Sputa";
                    prashnaNamesHT.Add("ChaitanyaSputa", "ചൈതന്യസ്ഫുടം"); //"Chaitanya Sputa";
                    prashnaNamesHT.Add("ChalanaSputa", "ചലനസ്ഫുടം"); //Chalana Sputa;
                    prashnaNamesHT.Add("KaranaSputa", "കാരണസ്ഫുടം"); //"Karana Sputa";
                    prashnaNamesHT.Add("PrasadaSputa", "പ്രാസാദസ്ഫുടം"); //"Prasada Sputa";
                    prashnaNamesHT.Add("AntaraPrasadaSputa", "പക്ഷാംതര പ്രാസാദസ്ഫുടം"); //"Pakshantara Prasada Sputa";
                    prashnaNamesHT.Add("AnganaSputa", "അംഗണസ്ഫുടം"); //"Angana Sputa";
                    prashnaNamesHT.Add("MukhaMandapaSputa", "മുഖമംഡപസ്ഫുടം"); //"Mukha Mandapa Sputa";
                    prashnaNamesHT.Add("DeepaSputa", "ദീപസ്ഫുടം"); //"Deepa Sputa";
                    prashnaNamesHT.Add("AcharyaSputa", "ആചാര്\u200Dയസ്ഫുടം"); //"Acharya Sputa";
                    prashnaNamesHT.Add("AntaraAcharyaSputa", "പക്ഷാംതര ആചാര്\u200Dയസ്ഫുടം"); //"Pakshantara Acharya Sputa";
                    prashnaNamesHT.Add("Devalaka", "ദേവലക സ്ഫുടം"); //"Devalaka Sputa";
                    prashnaNamesHT.Add("Dhwaja", "ധ്വജസ്ഫുടം"); //"Dhwaja Sputa";
                    prashnaNamesHT.Add("Ardha", "അര്\u200Dധപ്രഹാരസ്ഫുടം"); //"Ardha Prahara Sputa";
                    prashnaNamesHT.Add("bimbaSpta", "ബിംബ സ്ഫുടം"); //"Bimba Sputa";
                    prashnaNamesHT.Add("pakBimbaSpta", "പക്ഷാന്തര ബിംബ സ്ഫുടം"); //"Pakshantara Bimba Sputa";
                    break;
                // English fallback for every language code other than the two above. Each of the
                // seven section labels here equals the Group literal written in getPrashnaDS. For
                // example, TrisputadiG maps to "Trisputadi Ganitha", so in this branch Group and
                // GroupP hold identical strings.
                default:
                    prashnaNamesHT.Add("TrisputadiG", "Trisputadi Ganitha");
                    prashnaNamesHT.Add("DoomadiG", "Doomadi Pancha Sputa");
                    prashnaNamesHT.Add("PanchaSuthraG", "PanchaSuthra");
                    prashnaNamesHT.Add("SamahithaG", "Prasne Samaya");
                    prashnaNamesHT.Add("ShubhakalaG", "Shubhakala");
                    prashnaNamesHT.Add("AshtamangalaG", "Ashtamangala");
                    prashnaNamesHT.Add("VisheshaG", "Special Prashna Part");
                    prashnaNamesHT.Add("TriSputa", "Tri Sputa");
                    prashnaNamesHT.Add("Chatusputa", "Chatusputa");
                    prashnaNamesHT.Add("PanchaSputa", "Pancha Sputa");
                    prashnaNamesHT.Add("PranaSputa", "Prana Sputa");
                    prashnaNamesHT.Add("DehaSputa", "Deha Sputa");
                    prashnaNamesHT.Add("MrutyuSputa", "Mrutyu Sputa");
                    prashnaNamesHT.Add("STrisputa", "Sukshma Trisputa");
                    prashnaNamesHT.Add("DoomaSputa", "Dooma Sputa");
                    prashnaNamesHT.Add("VyateepathaSputa", "Vyateepatha Sputa");
                    prashnaNamesHT.Add("PariveshaSputa", "Parivesha Sputa");
                    prashnaNamesHT.Add("IndraChapaSputa", "Indrachapa Sputa");
                    prashnaNamesHT.Add("Upakethu", "Upakethu Sputa");
                    prashnaNamesHT.Add("ChandraKriya", "Chandra Kriya");
                    prashnaNamesHT.Add("Chandravastha", "Chandravastha");
                    prashnaNamesHT.Add("ChandraVela", "Chandra Vela");
                    prashnaNamesHT.Add("SamanyaSputa", "Samanya Suthra");
                    prashnaNamesHT.Add("AdhipaSuthra", "Adhipa Suthra");
                    prashnaNamesHT.Add("AmshaSuthra", "AmshaSuthra");
                    prashnaNamesHT.Add("NakSuthra", "Nakshtra Suthra");
                    prashnaNamesHT.Add("MahaSuthra", "Maha Suthra");
                    // Several Beeja and Kshetra labels here end with a trailing space or "..".
                    // They are stored and shown exactly as written.
                    prashnaNamesHT.Add("BeejaSputa1", "Beeja Sputa:Jeevadhishtitha..");
                    prashnaNamesHT.Add("KshetraSputa1", "Kshetra Sputa:Jeevadhishtitha..");
                    prashnaNamesHT.Add("BeejaSputa2", "Beeja Sputa:JeevenduKshithija ");
                    prashnaNamesHT.Add("KshetraSputa2", "Kshetra Sputa:JeevenduKshithija ");
                    prashnaNamesHT.Add("BeejaSputa3", "Beeja Sputa:RaveenduShukraavanijai ");
                    prashnaNamesHT.Add("KshetraSputa3", "Kshetra Sputa:RaveenduShukraavanijai ");
                    prashnaNamesHT.Add("DinaSapthaBhaga", "DinaSaptha Bhaga");
                    prashnaNamesHT.Add("DinaAshtaBhaga", "DinaAshta Bhaga");
                    prashnaNamesHT.Add("DinaAshtaBhagaPhal", "DinaAshta Bhaga Phal");
                    prashnaNamesHT.Add("TambulaGraha", "Tambula Graha");
                    prashnaNamesHT.Add("Balanna", "Balanna Varjya Nakshathra");
                    prashnaNamesHT.Add("Gandantha", "Gandantha");
                    prashnaNamesHT.Add("Ushna", "Ushna Shikha");
                    prashnaNamesHT.Add("Visha", "Visha");
                    prashnaNamesHT.Add("Ashtami", "Ashtami");
                    prashnaNamesHT.Add("VishtiKarana", "Vishti Karana");
                    prashnaNamesHT.Add("RikthaTithi", "Riktha Tithi");
                    prashnaNamesHT.Add("SthiraKarana", "Sthira Karana");
                    prashnaNamesHT.Add("TithiSandhi", "Tithi Sandhi");
                    prashnaNamesHT.Add("NakSandhi", "Nakshtra Sandhi");
                    prashnaNamesHT.Add("RashiSandhi", "Rashi Sandhi");
                    prashnaNamesHT.Add("AmshaSandhi", "Amsha Sandhi");
                    prashnaNamesHT.Add("Gulikodaya", "Gulikodaya");
                    prashnaNamesHT.Add("SarpaShira", "Sarpa Shira");
                    prashnaNamesHT.Add("Ekargala", "Ekargala");
                    prashnaNamesHT.Add("MruthyuYoga", "Mruthyu Yoga");
                    prashnaNamesHT.Add("DagdhaYoga", "Dagdha Yoga");
                    prashnaNamesHT.Add("PapaDrushti", "Papa Drushti");
                    prashnaNamesHT.Add("PapaUdaya", "Papa Udaya");
                    prashnaNamesHT.Add("Trayodashi", "Trayodashi");
                    prashnaNamesHT.Add("Pradosha", "Pradosha");
                    prashnaNamesHT.Add("RaviDrushti", "RaviDrushti");
                    prashnaNamesHT.Add("Sankranthi", "Sankranthi");
                    prashnaNamesHT.Add("Taranukula", "Taranukula");
                    prashnaNamesHT.Add("Janmashtama", "Janmashtama");
                    prashnaNamesHT.Add("Shubhodaya", "Shubhodaya");
                    prashnaNamesHT.Add("ShubhaDrushti", "ShubhaDrushti");
                    prashnaNamesHT.Add("ShubhaMuhurtha", "ShubhaMuhurtha");
                    prashnaNamesHT.Add("AmruhaSiddaYoga", "Amruha SiddaYoga");
                    prashnaNamesHT.Add("AMNo", "AshtaMangalaNo");
                    prashnaNamesHT.Add("AMGraha", "AshtaMangalaGraha");
                    prashnaNamesHT.Add("AMYoni", "Ashta Mangala Yoni");
                    prashnaNamesHT.Add("AMJantu", "Ashta Mangala Jantu");
                    prashnaNamesHT.Add("AMPanchabuta", "AshtaMangalaPanchabuta");
                    prashnaNamesHT.Add("AMPaksha", "AshtaMangalaPaksha");
                    prashnaNamesHT.Add("AMThithi", "AshtaMangalaThithi");
                    prashnaNamesHT.Add("AMNakshtra", "AshtaMangala Nakshtra");
                    prashnaNamesHT.Add("AMVara", "AshtaMangala Vara");
                    prashnaNamesHT.Add("AMRashi", "AshtaMangala Rashi");
                    // Amritha is added here, after the Ashtamangala keys, whereas the other two
                    // branches add it just before Shubhodaya. Only the key matters to the lookup.
                    prashnaNamesHT.Add("Amritha", "Amritha Ghati");
                    prashnaNamesHT.Add("santanaThiti1", "SantanaThitiSputa:PanchagnaShashina");
                    prashnaNamesHT.Add("santanaThiti2", "SantanaThitiSputa:Chandrasthathwa");
                    prashnaNamesHT.Add("santanaThiti3", "SantanaThitiSputa:RaveendushukraaVanijai");
                    prashnaNamesHT.Add("YamaKantaka", "YamaKantaka");
                    prashnaNamesHT.Add("KalaSputa", "Kala Sputa");
                    prashnaNamesHT.Add("Bhutodaya", "Bhutodaya");
                    prashnaNamesHT.Add("AroodaSputa", "Arooda Sputa");
                    prashnaNamesHT.Add("VeethiSputa", "Veethi Sputa");
                    prashnaNamesHT.Add("ChathraSputa", "Chathra Sputa");
                    prashnaNamesHT.Add("LagnaRaviYoga", "Lagna-Ravi Yoga");
                    prashnaNamesHT.Add("SannidhyaSputa", "Sannidhya Sputa");
                    prashnaNamesHT.Add("ChaitanyaSputa", "Chaitanya Sputa");
                    prashnaNamesHT.Add("ChalanaSputa", "Chalana Sputa");
                    prashnaNamesHT.Add("KaranaSputa", "Karana Sputa");
                    prashnaNamesHT.Add("PrasadaSputa", "Prasada Sputa");
                    prashnaNamesHT.Add("AntaraPrasadaSputa", "Pakshantara Prasada Sputa");
                    prashnaNamesHT.Add("AnganaSputa", "Angana Sputa");
                    prashnaNamesHT.Add("MukhaMandapaSputa", "Mukha Mandapa Sputa");
                    prashnaNamesHT.Add("DeepaSputa", "Deepa Sputa");
                    prashnaNamesHT.Add("AcharyaSputa", "Acharya Sputa");
                    prashnaNamesHT.Add("AntaraAcharyaSputa", "Pakshantara Acharya Sputa");
                    prashnaNamesHT.Add("Devalaka", "Devalaka Sputa");
                    prashnaNamesHT.Add("Dhwaja", "Dhwaja Sputa");
                    prashnaNamesHT.Add("Ardha", "Ardha Prahara Sputa");
                    prashnaNamesHT.Add("bimbaSpta", "Bimba Sputa");
                    prashnaNamesHT.Add("pakBimbaSpta", "Pakshantara Bimba Sputa");
                    // Each case ends in break because C# does not allow control to fall from one
                    // non-empty case into the next.
                    break;
            }
        }
    }
}
