/*
 * Plain serializable record of a database path with two flags, Move and Overwrite, each backed by
 * a private field.
 */
using System;

namespace Zalviria.RDP.Server.Common.Entities
{
    [Serializable()]
    public class EDatabase
    {
        private string _path;
        private bool _move;
        private bool _overwrite;

        #region Constructors
        /// <summary>
        /// Leaves Path null and both flags false until they are set.
        /// </summary>
        public EDatabase()
        {
        }
        #endregion

        #region Properties
        public string Path
        {
            get { return this._path; }
            set { this._path = value; }
        }

        public bool Move
        {
            get { return this._move; }
            set { this._move = value; }
        }

        public bool Overwrite
        {
            get { return this._overwrite; }
            set { this._overwrite = value; }
        }
        #endregion
    }
}
