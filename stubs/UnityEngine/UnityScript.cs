// Stand-in for the engine's script language runtime (UnityScript.Lang): its late-bound calls
// hand on to the real Boo runtime, Boo.Lang.Runtime.RuntimeServices.
using System;
using Boo.Lang.Runtime;

namespace UnityScript.Lang
{
    public static class UnityRuntimeServices
    {
        public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
        {
            return RuntimeServices.Invoke(target, name, args);
        }

        public static object GetProperty(object target, string name)
        {
            return RuntimeServices.GetProperty(target, name);
        }
    }

    public static class UnityBuiltins
    {
        public static int parseInt(string value) { return int.Parse(value, System.Globalization.CultureInfo.InvariantCulture); }
    }
}
