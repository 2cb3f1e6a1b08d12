/*
 * Keeps the started language tool process so it can be killed later if still running.
 */
using System.Diagnostics;

namespace SmUtils
{
    public static class LangHelper
    {
        public static Process langTool;

        public static void LangStopDirect()
        {
            if (langTool != null && !langTool.HasExited)
                langTool.Kill();
        }
    }
}
