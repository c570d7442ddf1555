/*
 * Holds one enemy entry's attributes as public get/set auto-properties with no validation or
 * logic, so any value, including negatives or null strings, is stored exactly as assigned.
 */
namespace RenneVo.Data
{
    public class CTEnemyRole
    {
        /// <summary>
        /// The constructor takes no arguments and sets nothing, so each int and float starts at
        /// zero and each string at null until assigned.
        /// </summary>
        public CTEnemyRole()
        {
        }

        public int id
        {
            get;
            set;
        }

        public string name
        {
            get;
            set;
        }

        public string sign
        {
            get;
            set;
        }

        public int level
        {
            get;
            set;
        }

        public int health
        {
            get;
            set;
        }

        public int attack
        {
            get;
            set;
        }

        public int defend
        {
            get;
            set;
        }

        /// <summary>
        /// speed is the only floating-point stat; every other numeric attribute here is a whole
        /// number.
        /// </summary>
        public float speed
        {
            get;
            set;
        }

        /// <summary>
        /// The three skill properties hold plain integers rather than skill objects, and nothing
        /// here checks their range.
        /// </summary>
        public int normal_skill
        {
            get;
            set;
        }

        public int special_skill1
        {
            get;
            set;
        }

        public int special_skill2
        {
            get;
            set;
        }

        public int critial_level
        {
            get;
            set;
        }

        public int dodge_level
        {
            get;
            set;
        }

        public int hit_level
        {
            get;
            set;
        }

        public int block_level
        {
            get;
            set;
        }

        public string desc
        {
            get;
            set;
        }
    }
}
