/*
 * Holds one hero's battle state: team, position, id, hit points, anger and a ghost flag, each
 * exposed through a virtual property that reads or writes its field with no validation. Two
 * open-ended lists of nullable longs and strings are reached through get/set methods. The lists
 * start empty, and the setters swap in the caller's list by reference, so later changes through
 * either side are shared.
 */
using System.Collections.Generic;
namespace battle.common.entity
{
    public class NewHeroEntity
    {
        internal int team;
        internal int pos;
        internal int id;
        internal int hp;
        internal int anger;
        internal bool isGhost;


        /// <summary>
        /// setaLong and setaStr store whatever they receive, so passing null makes the matching
        /// getter return null rather than an empty list.
        /// </summary>
        internal IList<System.Int64?> aLong = new List<System.Int64?>();
        internal IList<string> aStr = new List<string>();

        public NewHeroEntity()
        {
        }

        /// <summary>
        /// Write-only, and it writes the same field that Ghost reads, so both properties share one
        /// flag.
        /// </summary>
        public virtual bool IsGhost
        {
            set
            {
                this.isGhost = value;
            }
        }

        public virtual int Team
        {
            get
            {
                return team;
            }
            set
            {
                team = value;
            }
        }


        public virtual int Pos
        {
            get
            {
                return pos;
            }
            set
            {
                pos = value;
            }
        }


        public virtual int Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }


        public virtual int Hp
        {
            get
            {
                return hp;
            }
            set
            {
                hp = value;
            }
        }


        public virtual int Anger
        {
            get
            {
                return anger;
            }
            set
            {
                anger = value;
            }
        }


        public virtual bool Ghost
        {
            get
            {
                return isGhost;
            }
            set
            {
                isGhost = value;
            }
        }


        public virtual IList<System.Nullable<long>> getaLong()
        {
            return aLong;
        }

        public virtual void setaLong(IList<long?> aLong)
        {
            this.aLong = aLong;
        }

        public virtual IList<string> getaStr()
        {
            return aStr;
        }

        public virtual void setaStr(IList<string> aStr)
        {
            this.aStr = aStr;
        }
    }
}
