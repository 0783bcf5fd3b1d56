/*
 * Holds one URL record's values as plain properties with no validation; each property only reads
 * or writes its backing field.
 */
namespace WebMonitor.Model
{
    using System;
    using System.Runtime.CompilerServices;

    public class UrldbModel
    {
        /// <summary>
        /// The nullable fields let a value be absent. Only _RANK and _DEPTH get non-null values at
        /// construction.
        /// </summary>
        private decimal? _RANK;
        private DateTime? _ADDTIME;
        private int? _DEPTH;
        private int? _ISSYSTEM;
        /// <summary>
        /// The non-nullable ints default to 0 and the strings to null until set.
        /// </summary>
        private int _BASECATALOG;
        private int _CATALOGID;
        private string _CATALOGNAME;
        private int _SITEID;
        private string _TYPEID;
        private string _URL;
        private string _URLNAME;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UrldbModel()
        {
            this._RANK = 0M;
            this._DEPTH = 1;
        }

        public DateTime? ADDTIME
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._ADDTIME;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._ADDTIME = value;
            }
        }

        public int BASECATALOG
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._BASECATALOG;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._BASECATALOG = value;
            }
        }

        public string CATALOGNAME
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._CATALOGNAME;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._CATALOGNAME = value;
            }
        }

        public int CATALOGID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._CATALOGID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._CATALOGID = value;
            }
        }

        /// <summary>
        /// Starts at 1 rather than null; assigning null clears it.
        /// </summary>
        public int? DEPTH
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._DEPTH;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._DEPTH = value;
            }
        }

        /// <summary>
        /// Stays null until the caller sets it, so null and 0 remain distinct values here.
        /// </summary>
        public int? ISSYSTEM
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._ISSYSTEM;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._ISSYSTEM = value;
            }
        }

        /// <summary>
        /// Starts at 0 rather than null, so readers get a value on a fresh instance; setting null
        /// is still allowed.
        /// </summary>
        public decimal? RANK
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._RANK;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._RANK = value;
            }
        }

        public int SITEID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._SITEID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._SITEID = value;
            }
        }

        /// <summary>
        /// Stored as text, unlike the int identifiers beside it.
        /// </summary>
        public string TYPEID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._TYPEID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._TYPEID = value;
            }
        }

        /// <summary>
        /// No check is made on the value, so any string, including null or an empty one, is stored
        /// as given.
        /// </summary>
        public string URL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._URL;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._URL = value;
            }
        }

        public string URLNAME
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._URLNAME;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._URLNAME = value;
            }
        }
    }
}
