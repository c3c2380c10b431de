/*
 * Builds the argument part for activating company names: either one marker for all names or one
 * /id switch per selected id.
 */
using System;

namespace AslCmdBuilder
{
    public class FirmennamenOptionen : ICommandString
    {
        private string[] _firmenNamenIds;
        private bool _alleFirmenNamen;

        public FirmennamenOptionen()
        {

        }

        public FirmennamenOptionen(string[] firmennamenIds, bool alleFirmenNamen)
        {
            _firmenNamenIds = firmennamenIds;
            _alleFirmenNamen = alleFirmenNamen;
        }

        public string[] FirmennamenIds
        {
            get { return _firmenNamenIds; }
            set { _firmenNamenIds = value; }
        }

        public bool AlleFirmenNamen
        {
            get { return _alleFirmenNamen; }
            set { _alleFirmenNamen = value; }
        }

        #region ICommandString Members

        public string CommandString
        {
            get { return CreateCommandString(); }
        }


        private string CreateCommandString()
        {
            string erg = "";
            // All takes precedence; when it is set, any ids are ignored.
            if (_alleFirmenNamen)
            {
                erg = "/nameindex:ALL";
            }
            else if (_firmenNamenIds != null)
            {
                // Null ids and an empty array both give an empty string; Command then trims the
                // space it left after the action keyword.
                foreach (string id in _firmenNamenIds)
                {
                    // Each id gets a space on both sides, so ids {3, 7} give ' /id:3  /id:7 ' with
                    // a double gap; Command's Trim removes the outer spaces.
                    erg += String.Format(" /id:{0} ", id);
                }
            }
            return erg;
        }
        #endregion
    }
}
