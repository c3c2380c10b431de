/*
 * Carries the complete command line, built when the event was raised, to CommandChanged listeners;
 * the value is read-only.
 */
namespace AslCmdBuilder
{
    public class CommandChangedEventArgs : System.EventArgs
    {
        private string _commandString;

        public CommandChangedEventArgs(string cmd)
        {
            _commandString = cmd;
        }

        public string CommandString
        {
            get { return _commandString; }
        }
    }
}
