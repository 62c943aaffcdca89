using System;

namespace RhinoGadgetLibrary.Wrapper
{
    public static class WRP
    {
        /// <summary>
        /// Runs the action inside one undo record of the active document, named s_name. A record
        /// begun inside another joins the outer one.
        /// </summary>
        public static void PerformUndoableAction(string s_name, Action fn_action)
        {
            var doc = Rhino.RhinoDoc.ActiveDoc;
            uint serialNumber = doc.BeginUndoRecord(s_name);
            try
            {
                fn_action();
            }
            finally
            {
                if (serialNumber != 0)
                    doc.EndUndoRecord(serialNumber);
            }
        }
    }
}
