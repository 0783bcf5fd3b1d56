/*
 * Holds one theme record as a mutable data object. Each uppercase property reads and writes its
 * own private field, with no checks or conversion. The constructor sets defaults, so a new record
 * starts with STATION and ISLEAF true and MONITORTIME zero.
 */
using System;

namespace WebMonitor.Model
{
    public class ThemeModel
    {
        private string themeId;
        private string themeName;
        private bool station;
        private int parentId;
        private int catalogId;
        private bool isSystem;
        private bool isLeaf;
        /// <summary>
        /// Nullable, yet the constructor starts it at 0 rather than null, so HasValue is true on a
        /// fresh record.
        /// </summary>
        private int? monitorTime;
        private string interest;
        /// <summary>
        /// Left alone by the constructor, so it stays null until a caller assigns a time.
        /// </summary>
        private DateTime? lastTime;
        public string THEMEID
        {
            get
            {
                return themeId;
            }
            set
            {
                themeId = value;
            }
        }
        public string THEMENAME
        {
            get
            {
                return themeName;
            }
            set
            {
                themeName = value;
            }
        }
        public bool STATION
        {
            get
            {
                return station;
            }
            set
            {
                station = value;
            }
        }
        public int PARENTID
        {
            get
            {
                return parentId;
            }
            set
            {
                parentId = value;
            }
        }
        public int CATALOGID
        {
            get
            {
                return catalogId;
            }
            set
            {
                catalogId = value;
            }
        }
        public bool ISSYSTEM
        {
            get
            {
                return isSystem;
            }
            set
            {
                isSystem = value;
            }
        }
        public bool ISLEAF
        {
            get
            {
                return isLeaf;
            }
            set
            {
                isLeaf = value;
            }
        }
        /// <summary>
        /// Assigning null is accepted and replaces the default 0, so readers must handle both null
        /// and zero.
        /// </summary>
        public int? MONITORTIME
        {
            get
            {
                return monitorTime;
            }
            set
            {
                monitorTime = value;
            }
        }
        public string INTEREST
        {
            get
            {
                return interest;
            }
            set
            {
                interest = value;
            }
        }
        public DateTime? LASTTIME
        {
            get
            {
                return lastTime;
            }
            set
            {
                lastTime = value;
            }
        }
        /// <summary>
        /// Fields not set here keep their language defaults: THEMEID, THEMENAME and INTEREST are
        /// null, PARENTID and CATALOGID are 0, and ISSYSTEM is false.
        /// </summary>
        public ThemeModel()
        {
            station = true;
            isLeaf = true;
            monitorTime = 0;
        }
    }
}
