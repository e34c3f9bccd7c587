namespace Singletons
{
    // Helper call: loads an assembly from its bytes.
    internal static partial class SelfInstanceHolder023
    {
        public static System.Reflection.Assembly InvokeStatic(byte[] data) => System.Reflection.Assembly.Load(data);
    }
}
