/*
 * Binds a set of WinForms controls to one Command so that the generated command line follows every
 * edit. The controls and the command are handed in through properties. StartCommand then copies
 * the current control values into the command and subscribes one handler per control. Each handler
 * writes its control's value into the matching command field and raises CommandChanged with a
 * freshly built CommandString. FinishCommand removes the same subscriptions, so calls must pair as
 * StartCommand, then FinishCommand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace AslCmdBuilder
{
    public class CommandAssistent
    {
        /// <summary>
        /// The command that every handler writes into; replacing it through CurrentCommand while
        /// subscribed sends later edits to the new object.
        /// </summary>
        private Command _currentCommand;
        /// <summary>
        /// Its items are Command objects; only their Type is read, and the other fields of the
        /// selected item are never copied.
        /// </summary>
        private ListBox _befehle;

        #region UI
        private TextBox _kundenNummer;
        private TextBox _benutzerName;
        private TextBox _passwort;

        private TextBox _pfad;

        private TextBox _aulis;
        
        private TextBox _filis;

        /// <summary>
        /// A bindable list rather than a control, so list edits raise ListChanged, which triggers
        /// the update.
        /// </summary>
        private BindingList<String> _firmenNamenIds;
        private CheckBox _alleFirmenNamen;

        private CheckBox _standardServer;

        /// <summary>
        /// Both views expose their entries through Produkte; the entries of _module go into the
        /// module selection, and those of _produkte into the product selection.
        /// </summary>
        private ProdukteListView _produkte;
        private ProdukteListView _module;

        private CheckBox _fehler;
        private CheckBox _dialog;
#endregion

        /// <summary>
        /// Raised after every change with the whole command line, not with the changed field.
        /// </summary>
        public event CommandChangedEventHandler CommandChanged;

        /// <summary>
        /// Leaves the command null; CurrentCommand must be set before StartCommand or any handler
        /// runs.
        /// </summary>
        public CommandAssistent()
        {
        }

        public CommandAssistent(Command command)
        {
            _currentCommand = command;
        }


        /// <summary>
        /// Precondition: CurrentCommand, Befehle with a selected item and every control property
        /// must be set, since each is dereferenced here. The initial copy makes the command match
        /// the form before the first change. No CommandChanged is raised here, so a listener sees
        /// the first string only after an edit.
        /// </summary>
        public void StartCommand()
        {
            _currentCommand.BenutzerDaten.KundenNr = _kundenNummer.Text;
            _currentCommand.BenutzerDaten.BenutzerName = _benutzerName.Text;
            _currentCommand.BenutzerDaten.Passwort = _passwort.Text;
            _currentCommand.LizenzPfad = _pfad.Text;
            _currentCommand.Aulis.AulisAdresse = _aulis.Text;
            _currentCommand.Aulis.StandardServer = _standardServer.Checked;
            _currentCommand.FilisName = _filis.Text;
            _currentCommand.FirmenNamen.AlleFirmenNamen = _alleFirmenNamen.Checked;
            // ToArray takes a snapshot, so later list edits reach the command only through the
            // ListChanged handler.
            _currentCommand.FirmenNamen.FirmennamenIds = _firmenNamenIds.ToArray();
            _currentCommand.GewaehlteModule.Module = _module.Produkte;
            _currentCommand.GewaehlteProdukte.Produkte = _produkte.Produkte;
            _currentCommand.CmdOptionen.FehlerAnzeigen = _fehler.Checked;
            _currentCommand.CmdOptionen.DialogAnzeigen = _dialog.Checked;
            // Only the action type is taken from the selected entry; all entered data stays on
            // _currentCommand.
            _currentCommand.Type = ((Command)_befehle.SelectedItem).Type;

            // Each call adds one subscription per control, so calling StartCommand twice without
            // FinishCommand makes every handler run, and CommandChanged fire, twice per edit.
            _kundenNummer.TextChanged += new EventHandler(_kundenNummer_TextChanged);
            _benutzerName.TextChanged += new EventHandler(_benutzerName_TextChanged);
            _passwort.TextChanged += new EventHandler(_passwort_TextChanged);
            _pfad.TextChanged += new EventHandler(_pfad_TextChanged);
            _aulis.TextChanged += new EventHandler(_aulis_TextChanged);
            _standardServer.CheckedChanged += new EventHandler(_standardServer_CheckedChanged);
            _filis.TextChanged += new EventHandler(_filis_TextChanged);
            _firmenNamenIds.ListChanged += new ListChangedEventHandler(_firmenNamenIds_ListChanged);
            _alleFirmenNamen.CheckedChanged += new EventHandler(_alleFirmenNamen_CheckedChanged);
            _module.ItemCheckedStateChanged += new ProdukteListView.ItemCheckedStateChangedEventHandler(_module_ItemCheckedStateChanged);
            _produkte.ItemCheckedStateChanged += new ProdukteListView.ItemCheckedStateChangedEventHandler(_produkte_ItemCheckedStateChanged);
            _fehler.CheckedChanged += new EventHandler(_fehler_CheckedChanged);
            _dialog.CheckedChanged += new EventHandler(_dialog_CheckedChanged);
            _befehle.SelectedIndexChanged += new EventHandler(_befehle_SelectedIndexChanged);
        }

        /// <summary>
        /// Call after StartCommand to stop syncing; the command keeps the values it had, and later
        /// control edits no longer reach it.
        /// </summary>
        public void FinishCommand()
        {
            // Removal works with new delegate instances because delegates compare equal when their
            // target and method match; removing a handler that was never added does nothing.
            _kundenNummer.TextChanged -= new EventHandler(_kundenNummer_TextChanged);
            _benutzerName.TextChanged -= new EventHandler(_benutzerName_TextChanged);
            _passwort.TextChanged -= new EventHandler(_passwort_TextChanged);
            _pfad.TextChanged -= new EventHandler(_pfad_TextChanged);
            _aulis.TextChanged -= new EventHandler(_aulis_TextChanged);
            _standardServer.CheckedChanged -= new EventHandler(_standardServer_CheckedChanged);
            _filis.TextChanged -= new EventHandler(_filis_TextChanged);
            _firmenNamenIds.ListChanged -= new ListChangedEventHandler(_firmenNamenIds_ListChanged);
            _alleFirmenNamen.CheckedChanged -= new EventHandler(_alleFirmenNamen_CheckedChanged);
            _module.ItemCheckedStateChanged -= new ProdukteListView.ItemCheckedStateChangedEventHandler(_module_ItemCheckedStateChanged);
            _produkte.ItemCheckedStateChanged -= new ProdukteListView.ItemCheckedStateChangedEventHandler(_produkte_ItemCheckedStateChanged);
            _fehler.CheckedChanged -= new EventHandler(_fehler_CheckedChanged);
            _dialog.CheckedChanged -= new EventHandler(_dialog_CheckedChanged);
            _befehle.SelectedIndexChanged -= new EventHandler(_befehle_SelectedIndexChanged);
        }

        #region Event Handling
        /// <summary>
        /// Switching the action keeps all entered values; the string is rebuilt for the new type,
        /// which selects different stored fields.
        /// </summary>
        private void _befehle_SelectedIndexChanged(object sender, EventArgs e)
        {
            _currentCommand.Type = ((Command)_befehle.SelectedItem).Type;
            // The string is built here, at event time, so listeners get it in the state after this
            // change.
            CommandChanged.Invoke(this, new CommandChangedEventArgs(_currentCommand.CommandString));
        }

        private void _dialog_CheckedChanged(object sender, EventArgs e)
        {
            _currentCommand.CmdOptionen.DialogAnzeigen = _dialog.Checked;
            CommandChanged.Invoke(this, new CommandChangedEventArgs(_currentCommand.CommandString));
        }

        private void _fehler_CheckedChanged(object sender, EventArgs e)
        {
            _currentCommand.CmdOptionen.FehlerAnzeigen = _fehler.Checked;
            CommandChanged.Invoke(this, new CommandChangedEventArgs(_currentCommand.CommandString));
        }

        /// <summary>
        /// Fires once per ticked or unticked entry; the whole Produkte set from the view is
        /// reassigned, not just the changed item.
        /// </summary>
        private void _produkte_ItemCheckedStateChanged(object sender, CheckedStateChangedEventArg e)
        {
            _currentCommand.GewaehlteProdukte.Produkte = _produkte.Produkte;
            CommandChanged.Invoke(this, new CommandChangedEventArgs(_currentCommand.CommandString));
        }

        private void _module_ItemCheckedStateChanged(object sender, CheckedStateChangedEventArg e)
        {
            _currentCommand.GewaehlteModule.Module = _module.Produkte;
            CommandChanged.Invoke(this, new CommandChangedEventArgs(_currentCommand.CommandString));
        }

        private void _alleFirmenNamen_CheckedChanged(object sender, EventArgs e)
        {
            _currentCommand.FirmenNamen.AlleFirmenNamen = _alleFirmenNamen.Checked;
            CommandChanged.Invoke(this, new CommandChangedEventArgs(_currentCommand.CommandString));
        }

        /// <summary>
        /// Rebuilds the array from the whole list on every change (add, remove or edit), so the
        /// command always holds the full current id set, in list order.
        /// </summary>
        private void _firmenNamenIds_ListChanged(object sender, ListChangedEventArgs e)
        {
            List<string> ids = new List<string>();

            foreach (string id in _firmenNamenIds)
            {
                ids.Add(id);
            }

            _currentCommand.FirmenNamen.FirmennamenIds = ids.ToArray();

            CommandChanged.Invoke(this, new CommandChangedEventArgs(_currentCommand.CommandString));
        }

        private void _filis_TextChanged(object sender, EventArgs e)
        {
            _currentCommand.FilisName = _filis.Text;
            CommandChanged.Invoke(this, new CommandChangedEventArgs(_currentCommand.CommandString));
        }

        /// <summary>
        /// Toggling keeps the typed address; AulisOptionen decides at build time which address to
        /// use.
        /// </summary>
        private void _standardServer_CheckedChanged(object sender, EventArgs e)
        {
            _currentCommand.Aulis.StandardServer = _standardServer.Checked;
            CommandChanged.Invoke(this, new CommandChangedEventArgs(_currentCommand.CommandString));
        }

        /// <summary>
        /// Typing updates the stored address even while the standard server is ticked, so unticking
        /// shows the typed text at once.
        /// </summary>
        private void _aulis_TextChanged(object sender, EventArgs e)
        {
            _currentCommand.Aulis.AulisAdresse = _aulis.Text;
            CommandChanged.Invoke(this, new CommandChangedEventArgs(_currentCommand.CommandString));
        }

        private void _pfad_TextChanged(object sender, EventArgs e)
        {
            _currentCommand.LizenzPfad = _pfad.Text;
            CommandChanged.Invoke(this, new CommandChangedEventArgs(_currentCommand.CommandString));
        }

        private void _passwort_TextChanged(object sender, EventArgs e)
        {
            _currentCommand.BenutzerDaten.Passwort = _passwort.Text;
            CommandChanged.Invoke(this, new CommandChangedEventArgs(_currentCommand.CommandString));
        }

        private void _benutzerName_TextChanged(object sender, EventArgs e)
        {
            _currentCommand.BenutzerDaten.BenutzerName = _benutzerName.Text;
            CommandChanged.Invoke(this, new CommandChangedEventArgs(_currentCommand.CommandString));
        }

        private void _kundenNummer_TextChanged(object sender, EventArgs e)
        {
            _currentCommand.BenutzerDaten.KundenNr = _kundenNummer.Text;
            CommandChanged.Invoke(this, new CommandChangedEventArgs(_currentCommand.CommandString));
        }
        #endregion

        #region Properties
        /// <summary>
        /// Assigning a different control while subscribed leaves the handlers on the old one, and
        /// FinishCommand would then unsubscribe from the new one instead.
        /// </summary>
        public ListBox Befehle
        {
            get { return _befehle; }
            set { _befehle = value; }
        }

        public Command CurrentCommand
        {
            get { return _currentCommand; }
            set { _currentCommand = value; }
        }

        public TextBox KundenNummer
        {
            get { return _kundenNummer; }
            set { _kundenNummer = value; }
        }

        public TextBox BenutzerName
        {
            get { return _benutzerName; }
            set { _benutzerName = value; }
        }

        public TextBox Passwort
        {
            get { return _passwort; }
            set { _passwort = value; }
        }

        public TextBox Pfad
        {
            get { return _pfad; }
            set { _pfad = value; }
        }

        public TextBox Aulis
        {
            get { return _aulis; }
            set { _aulis = value; }
        }

        public TextBox Filis
        {
            get { return _filis; }
            set { _filis = value; }
        }

        public BindingList<String> FirmenNamenIds
        {
            get { return _firmenNamenIds; }
            set { _firmenNamenIds = value; }
        }

        public CheckBox AlleFirmenNamen
        {
            get { return _alleFirmenNamen; }
            set { _alleFirmenNamen = value; }
        }

        public CheckBox StandardServer
        {
            get { return _standardServer; }
            set { _standardServer = value; }
        }

        public ProdukteListView Produkte
        {
            get { return _produkte; }
            set { _produkte = value; }
        }

        public ProdukteListView Module
        {
            get { return _module; }
            set { _module = value; }
        }

        public CheckBox Fehler
        {
            get { return _fehler; }
            set { _fehler = value; }
        }

        public CheckBox Dialog
        {
            get { return _dialog; }
            set { _dialog = value; }
        }

        /// <summary>
        /// Write-only: assigns the LAN settings of the command's server options and raises
        /// CommandChanged at once. Unlike the other inputs it needs no StartCommand, but it does
        /// need CurrentCommand set.
        /// </summary>
        public LANEinstellungen LANEinstellung
        {
            set 
            { 
                _currentCommand.Aulis.LANEinstellung = value;
                CommandChanged.Invoke(this, new CommandChangedEventArgs(_currentCommand.CommandString));
            }
        }
        #endregion

        #region Delegate
        /// <summary>
        /// Receives the sending assistant and the rebuilt command line.
        /// </summary>
        public delegate void CommandChangedEventHandler(object sender, CommandChangedEventArgs e);
        #endregion
    }
}
