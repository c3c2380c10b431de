using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace AslCmdBuilder
{
    /// <summary>
    /// The main window: the command list, every input of the CommandAssistent and the finished
    /// command line, which follows every change.
    /// </summary>
    public class HauptFormular : Form
    {
        private CommandAssistent _assistent;
        private ListBox _befehle;
        private Label _info;
        private TextBox _firmenNameId;
        private ListBox _firmenNamenListe;
        private BindingList<string> _firmenNamenIds;
        private TextBox _befehlszeile;

        /// <summary>
        /// Builds the controls, hands them to the assistant, fills the lists, and only then
        /// subscribes CommandChanged and starts the command.
        /// </summary>
        public HauptFormular()
        {
            Text = "AslCmdBuilder";
            ClientSize = new Size(822, 600);
            _assistent = new CommandAssistent(new Command());

            Beschriften("Befehl", 12, 12);
            _befehle = Platzieren(new ListBox(), "befehle", 12, 30, 270, 110);
            _info = Platzieren(new Label(), "info", 12, 145, 270, 60);
            Beschriften("Produkte", 12, 210);
            ProdukteListView produkte = Platzieren(new ProdukteListView(), "produkte", 12, 228, 270, 120);
            Beschriften("Module", 12, 352);
            ProdukteListView module = Platzieren(new ProdukteListView(), "module", 12, 370, 270, 120);
            module.ZeigeModule = true;

            _assistent.KundenNummer = Eingabe("Kundennummer", "kundenNummer", 30);
            _assistent.BenutzerName = Eingabe("Benutzername", "benutzerName", 58);
            _assistent.Passwort = Eingabe("Passwort", "passwort", 86);
            _assistent.Pfad = Eingabe("Lizenzdatei", "pfad", 114);
            _assistent.Filis = Eingabe("Filis-Server", "filis", 142);
            _assistent.Aulis = Eingabe("AULIS-Adresse", "aulis", 170);
            _assistent.StandardServer = Platzieren(new CheckBox(), "standardServer", 410, 196, 180, 24);
            _assistent.StandardServer.Text = "Standard-Lizenzserver";
            Button lan = Platzieren(new Button(), "lanEinstellungen", 410, 224, 180, 25);
            lan.Text = "LAN-Einstellungen...";
            lan.Click += new EventHandler(lan_Click);
            _assistent.Fehler = Platzieren(new CheckBox(), "fehler", 300, 264, 180, 24);
            _assistent.Fehler.Text = "Fehler anzeigen";
            _assistent.Dialog = Platzieren(new CheckBox(), "dialog", 300, 290, 180, 24);
            _assistent.Dialog.Text = "Dialog anzeigen";

            Beschriften("Firmennamen-IDs", 610, 12);
            _firmenNameId = Platzieren(new TextBox(), "firmenNameId", 610, 30, 200, 20);
            Button hinzufuegen = Platzieren(new Button(), "hinzufuegen", 610, 58, 97, 25);
            hinzufuegen.Text = "Hinzufügen";
            hinzufuegen.Click += new EventHandler(hinzufuegen_Click);
            Button entfernen = Platzieren(new Button(), "entfernen", 713, 58, 97, 25);
            entfernen.Text = "Entfernen";
            entfernen.Click += new EventHandler(entfernen_Click);
            _firmenNamenListe = Platzieren(new ListBox(), "firmenNamenListe", 610, 90, 200, 110);
            _assistent.AlleFirmenNamen = Platzieren(new CheckBox(), "alleFirmenNamen", 610, 205, 200, 24);
            _assistent.AlleFirmenNamen.Text = "Alle Firmennamen";

            Beschriften("Befehlszeile", 12, 505);
            _befehlszeile = Platzieren(new TextBox(), "befehlszeile", 12, 523, 798, 65);
            _befehlszeile.Multiline = true;
            _befehlszeile.ReadOnly = true;

            _befehle.DisplayMember = "DisplayText";
            foreach (CommandControl.CommandType type in Enum.GetValues(typeof(CommandControl.CommandType)))
            {
                _befehle.Items.Add(CommandControl.CreateDummyCommand(type));
            }
            _befehle.SelectedIndexChanged += new EventHandler(_befehle_SelectedIndexChanged);
            _befehle.SelectedIndex = 0;
            _assistent.Befehle = _befehle;

            _firmenNamenIds = new BindingList<string>();
            _firmenNamenListe.DataSource = _firmenNamenIds;
            _assistent.FirmenNamenIds = _firmenNamenIds;

            // The module list gets copies, so that a check in one list never changes the other.
            List<CheckableProdukt> liste = LadeProdukte();
            List<CheckableProdukt> kopien = new List<CheckableProdukt>();
            foreach (CheckableProdukt produkt in liste)
            {
                kopien.Add((CheckableProdukt)produkt.Clone());
            }
            produkte.Produkte = liste;
            module.Produkte = kopien;
            _assistent.Produkte = produkte;
            _assistent.Module = module;

            _assistent.CommandChanged += new CommandAssistent.CommandChangedEventHandler(_assistent_CommandChanged);
            _assistent.StartCommand();
            _befehlszeile.Text = _assistent.CurrentCommand.CommandString;
            FormClosed += new FormClosedEventHandler(HauptFormular_FormClosed);
        }

        private T Platzieren<T>(T control, string name, int x, int y, int breite, int hoehe) where T : Control
        {
            control.Name = name;
            control.SetBounds(x, y, breite, hoehe);
            Controls.Add(control);
            return control;
        }

        /// <summary>
        /// A labelled text box in the middle column.
        /// </summary>
        private TextBox Eingabe(string beschriftung, string name, int y)
        {
            Beschriften(beschriftung, 300, y + 3);
            return Platzieren(new TextBox(), name, 410, y, 180, 20);
        }

        private void Beschriften(string text, int x, int y)
        {
            Label label = new Label();
            label.Text = text;
            label.SetBounds(x, y, 105, 16);
            Controls.Add(label);
        }

        /// <summary>
        /// Reads the products and their modules from Produkte.xml beside the program.
        /// </summary>
        private static List<CheckableProdukt> LadeProdukte()
        {
            List<CheckableProdukt> erg = new List<CheckableProdukt>();
            XmlDocument dokument = new XmlDocument();
            dokument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Produkte.xml"));

            foreach (XmlElement p in dokument.SelectNodes("/Produkte/Produkt"))
            {
                CheckableProdukt produkt = new CheckableProdukt(p.GetAttribute("Name"), new Guid(p.GetAttribute("ID")));

                foreach (XmlElement m in p.SelectNodes("Modul"))
                {
                    produkt.Module.Add(new CheckableModul(m.GetAttribute("Name"), new Guid(m.GetAttribute("ID")), produkt));
                }

                erg.Add(produkt);
            }

            return erg;
        }

        private void _befehle_SelectedIndexChanged(object sender, EventArgs e)
        {
            _info.Text = ((Command)_befehle.SelectedItem).Info;
        }

        private void _assistent_CommandChanged(object sender, CommandChangedEventArgs e)
        {
            _befehlszeile.Text = e.CommandString;
        }

        private void hinzufuegen_Click(object sender, EventArgs e)
        {
            if (_firmenNameId.Text != "")
            {
                _firmenNamenIds.Add(_firmenNameId.Text);
            }
        }

        private void entfernen_Click(object sender, EventArgs e)
        {
            if (_firmenNamenListe.SelectedIndex >= 0)
            {
                _firmenNamenIds.RemoveAt(_firmenNamenListe.SelectedIndex);
            }
        }

        /// <summary>
        /// Opens the LAN settings with the last value; on OK the new settings go to the command.
        /// </summary>
        private void lan_Click(object sender, EventArgs e)
        {
            using (LANEinstellungenDialog dialog = new LANEinstellungenDialog())
            {
                dialog.Proxy = _assistent.CurrentCommand.Aulis.LANEinstellung.Proxy;

                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    _assistent.LANEinstellung = new LANEinstellungen(dialog.Proxy);
                }
            }
        }

        private void HauptFormular_FormClosed(object sender, FormClosedEventArgs e)
        {
            _assistent.FinishCommand();
        }
    }
}
