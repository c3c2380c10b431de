using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using AslCmdBuilder;
using Xunit;

namespace AslCmdBuilder.Tests
{
    /// <summary>
    /// Each job of the program, done in the main window as Program creates it; the command line is
    /// read from the window, which shows the string of every CommandChanged.
    /// </summary>
    public class HauptFormularTests : IDisposable
    {
        private const string Aktion = "\"%CommonProgramFiles%\\Teldatia - Die Bausoftware GmbH\\Asl\\1.0\\Aslm.exe\" /action:";
        private HauptFormular _formular;

        public HauptFormularTests()
        {
            _formular = new HauptFormular();
            _formular.Show();
        }

        public void Dispose()
        {
            _formular.Dispose();
        }

        private T Finde<T>(string name) where T : Control
        {
            return (T)_formular.Controls.Find(name, true)[0];
        }

        private void Waehle(CommandControl.CommandType type)
        {
            Finde<ListBox>("befehle").SelectedIndex = (int)type;
        }

        private void Tippe(string name, string text)
        {
            Finde<TextBox>(name).Text = text;
        }

        private void TippeZugangsdaten()
        {
            Tippe("kundenNummer", "4711");
            Tippe("benutzerName", "meier");
            Tippe("passwort", "geheim");
        }

        private void PruefeZeile(string erwartet)
        {
            Assert.Equal(Aktion + erwartet, Finde<TextBox>("befehlszeile").Text);
        }

        [Fact]
        public void Hauptfenster_zeigt_die_sieben_Befehle_und_die_Zeile_des_ersten()
        {
            ListBox befehle = Finde<ListBox>("befehle");
            Assert.Equal(7, befehle.Items.Count);
            Assert.Equal("Lizenz abholen", befehle.GetItemText(befehle.Items[0]));
            Assert.Equal(((Command)befehle.Items[0]).Info, Finde<Label>("info").Text);
            PruefeZeile("GETLICENSE /customer: /user: /password:");
        }

        [Fact]
        public void Lizenz_abholen_mit_Zugangsdaten_und_Modulen()
        {
            TippeZugangsdaten();
            Finde<ProdukteListView>("module").Items[1].Checked = true;
            Finde<ProdukteListView>("module").Items[4].Checked = true;
            PruefeZeile("GETLICENSE /customer:4711 /user:meier /password:geheim"
                + " /module:3a8f1d64-2e9b-47c0-b5d3-9e6a0c7f4b12 /module:9c1e3a5b-7d9f-4b1c-8e3a-5b7d9f1a3c31");
        }

        [Fact]
        public void Lizenz_in_Pool_uebertragen_mit_Produkten()
        {
            Waehle(CommandControl.CommandType.LizenzUEbertragen);
            Finde<ProdukteListView>("produkte").Items[0].Checked = true;
            Finde<ProdukteListView>("produkte").Items[2].Checked = true;
            PruefeZeile("RETURNLICENSES /product:6f1c2a3e-0b7d-4e52-9a41-2d8f0c6b1a01 /product:c4d6e8f0-2a4b-4c6d-9e8f-1a3b5c7d9e03");
        }

        [Fact]
        public void Lizenzen_aktualisieren_mit_Zugangsdaten()
        {
            Waehle(CommandControl.CommandType.LizenzAktualisieren);
            TippeZugangsdaten();
            PruefeZeile("REFRESHLICENSES /customer:4711 /user:meier /password:geheim");
        }

        [Fact]
        public void Lizenzaktivierung_einlesen_mit_Pfad()
        {
            Waehle(CommandControl.CommandType.LizenzaktivierungEinlesen);
            Tippe("pfad", "C:\\Meine Dateien\\akt.txt");
            PruefeZeile("IMPORTACTIVATION /file:\"C:\\Meine Dateien\\akt.txt\"");
        }

        [Fact]
        public void Firmennamen_hinzufuegen_entfernen_und_alle()
        {
            Waehle(CommandControl.CommandType.FirmennamenAktivieren);
            Button hinzufuegen = Finde<Button>("hinzufuegen");
            hinzufuegen.PerformClick();
            PruefeZeile("SETNAMESACTIVE");
            foreach (string id in new string[] { "3", "7", "9" })
            {
                Tippe("firmenNameId", id);
                hinzufuegen.PerformClick();
            }
            Finde<ListBox>("firmenNamenListe").SelectedIndex = 1;
            Finde<Button>("entfernen").PerformClick();
            PruefeZeile("SETNAMESACTIVE  /id:3  /id:9");
            Finde<CheckBox>("alleFirmenNamen").Checked = true;
            PruefeZeile("SETNAMESACTIVE /nameindex:ALL");
        }

        [Fact]
        public void Firmen_Lizenzserver_mit_Hostnamen()
        {
            Waehle(CommandControl.CommandType.FirmenLizenzserver);
            Tippe("filis", "lizsrv01");
            PruefeZeile("SETFILISMODE /hostname:lizsrv01");
        }

        [Fact]
        public void Standard_Lizenzserver_mit_Adresse_und_Proxy_aus_dem_Dialog()
        {
            Waehle(CommandControl.CommandType.TeldatiaLizenzserver);
            Tippe("aulis", "http://aulis.intern");
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += new EventHandler(delegate
            {
                timer.Stop();
                LANEinstellungenDialog dialog = Application.OpenForms.OfType<LANEinstellungenDialog>().Single();
                dialog.Proxy = "proxy:3128";
                dialog.DialogResult = DialogResult.OK;
            });
            timer.Start();
            Finde<Button>("lanEinstellungen").PerformClick();
            PruefeZeile("SETAULISMODE /url:http://aulis.intern /proxy:proxy:3128");
        }

        [Fact]
        public void Optionen_stehen_am_Ende()
        {
            Waehle(CommandControl.CommandType.FirmenLizenzserver);
            Finde<CheckBox>("fehler").Checked = true;
            Finde<CheckBox>("dialog").Checked = true;
            PruefeZeile("SETFILISMODE /hostname: /showerrors /showdialog");
            Finde<CheckBox>("fehler").Checked = false;
            PruefeZeile("SETFILISMODE /hostname: /showdialog");
        }

        [Fact]
        public void Befehlswechsel_behaelt_Eingaben_und_Info_folgt()
        {
            Tippe("filis", "lizsrv01");
            Waehle(CommandControl.CommandType.FirmenLizenzserver);
            Assert.Equal(CommandControl.CreateDummyCommand(CommandControl.CommandType.FirmenLizenzserver).Info, Finde<Label>("info").Text);
            PruefeZeile("SETFILISMODE /hostname:lizsrv01");
        }

        [Fact]
        public void Produkt_und_Modulliste_halten_getrennte_Kopien()
        {
            ProdukteListView produkte = Finde<ProdukteListView>("produkte");
            ProdukteListView module = Finde<ProdukteListView>("module");
            produkte.Items[0].Checked = true;
            module.Items[0].Checked = true;
            Assert.False(module.Produkte[0].Checked);
            Assert.False(produkte.Produkte[0].Module[0].Checked);
            Assert.Same(module.Produkte[0], module.Produkte[0].Module[0].Parent);
        }

        [Fact]
        public void Standard_Lizenzserver_mit_Standardserver()
        {
            Waehle(CommandControl.CommandType.TeldatiaLizenzserver);
            Tippe("aulis", "http://aulis.intern");
            Finde<CheckBox>("standardServer").Checked = true;
            PruefeZeile("SETAULISMODE /url:http://lizenz.example");
        }

        [Fact]
        public void Nach_dem_Schliessen_loest_keine_Eingabe_CommandChanged_aus()
        {
            TextBox zeile = Finde<TextBox>("befehlszeile");
            string vorher = zeile.Text;
            Control[] alle = _formular.Controls.Cast<Control>().ToArray();
            BindingList<string> ids = (BindingList<string>)Finde<ListBox>("firmenNamenListe").DataSource;
            ListBox befehle = Finde<ListBox>("befehle");
            _formular.Close();

            foreach (Control control in alle)
            {
                if (control is CheckBox)
                {
                    ((CheckBox)control).Checked = true;
                }
                else if (control is ProdukteListView)
                {
                    ((ProdukteListView)control).Items[0].Checked = true;
                }
                else if (control is TextBox && control != zeile)
                {
                    control.Text = "x";
                }
            }
            ids.Add("1");
            befehle.SelectedIndex = 3;
            Assert.Equal(vorher, zeile.Text);
        }
    }
}
