/*
 * Subclass of HCP that passes the context with fixed 0 and false, and whose HLK override does
 * nothing.
 */
using NativeDatabase;

namespace A
{
    public class DZT : HCP
    {
        public DZT(KXT context)
            :
            base(context, 0, false)
        {
        }
        protected override void HLK(bool flag)
        {
        }
    }
}
