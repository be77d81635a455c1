/*
 * Empty base class of the string cleanup nodes; its static flag starts true.
 */
namespace msclr.interop
{
    internal class context_node_base
    {
        public context_node_base()
        {
        }
        public static bool _Needs_Context = true;
    }
}
