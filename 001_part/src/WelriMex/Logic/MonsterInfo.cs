/*
 * Holds a signed dataId and atk plus a float life value.
 */
namespace WelriMex.Logic
{
    public class MonsterInfo
    {
        public int dataId;
        public int atk;
        public float life;
    }
}
