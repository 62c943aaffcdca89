/*
 * Recolors objects the user picks in a Rhino document. RunCommand passes a gate check first;
 * ObjectsColor then asks for objects and then for a color string, in that order, and aborts with
 * Failure if either prompt returns null. GetColor turns the string into a Color, either from three
 * comma-separated integers or from a name table of English and Korean aliases. Only a successful
 * parse reaches SetObjectsColor. The Localizer field holds the prompt texts, which the constructor
 * registers.
 */
using Rhino;
using Rhino.Commands;
using Rhino.Display;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.UI;
using RhinoGadgetLibrary;
using RhinoGadgetLibrary.Localization;
using RhinoGadgetLibrary.RhinoCommonLib;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace selvaNixGadget.ObjectColorCommand
{
    public class ObjectColorCommand : Command
    {
        // LocalizerString
        private void RegisterLocalization()
        {
            L.RegSTR("Select objects to change color", ("en-US", "Select objects to change color"), ("ko-KR", "색상을 변경할 오브젝트들을 선택해 주세요"));
            L.RegSTR("Color", ("en-US", "Color"), ("ko-KR", "색상"));
        }

        /// <summary>
        /// Field initializers run before the constructor body, so L already exists when the
        /// constructor calls RegisterLocalization.
        /// </summary>
        private readonly Localizer L = Localizer.Create();
        /// <summary>
        /// Name table used when the input is not an R,G,B triple. The comparer ignores case, so
        /// "Red" and "RED" hit the same entry, and GetColor strips spaces before the lookup, so
        /// "light gray" finds "lightgray". Several Korean spellings map to the same RGB as one
        /// English name. The collection initializer adds entries one by one, so two keys that
        /// compare equal would throw when the command is constructed.
        /// </summary>
        Dictionary<string, System.Drawing.Color> Colors = new Dictionary<string, System.Drawing.Color>(StringComparer.OrdinalIgnoreCase)
        {
            { "white",  System.Drawing.Color.FromArgb(255, 255, 255) },
            { "lightgray",  System.Drawing.Color.FromArgb(230, 230, 230) },
            { "gray",  System.Drawing.Color.FromArgb(190, 190, 190) },
            { "darkgray",  System.Drawing.Color.FromArgb(105, 105, 105) },
            { "black",  System.Drawing.Color.FromArgb(0, 0, 0) },
            { "red",  System.Drawing.Color.FromArgb(255, 0, 0) },
            { "brown",  System.Drawing.Color.FromArgb(191, 63, 63) },
            { "orange",  System.Drawing.Color.FromArgb(255, 127, 0) },
            { "gold",  System.Drawing.Color.FromArgb(255, 191, 0) },
            { "yellow",  System.Drawing.Color.FromArgb(255, 255, 0) },
            { "chartreuse",  System.Drawing.Color.FromArgb(127, 255, 0) },
            { "green",  System.Drawing.Color.FromArgb(0, 255, 0) },
            { "darkgreen",  System.Drawing.Color.FromArgb(0, 127, 0) },
            { "seagreen",  System.Drawing.Color.FromArgb(63, 191, 127) },
            { "aquamarine",  System.Drawing.Color.FromArgb(127, 255, 191) },
            { "cyan",  System.Drawing.Color.FromArgb(0, 255, 255) },
            { "turquoise",  System.Drawing.Color.FromArgb(63, 191, 191) },
            { "lavender",  System.Drawing.Color.FromArgb(191, 191, 255) },
            { "blue",  System.Drawing.Color.FromArgb(0, 0, 255) },
            { "darkblue",  System.Drawing.Color.FromArgb(0, 0, 191) },
            { "purple",  System.Drawing.Color.FromArgb(191, 63, 255) },
            { "magenta",  System.Drawing.Color.FromArgb(255, 0, 255) },
            { "violet",  System.Drawing.Color.FromArgb(255, 127, 255) },
            { "pink",  System.Drawing.Color.FromArgb(255, 191, 191) },
            { "흰색", System.Drawing.Color.FromArgb(255, 255, 255) },
            { "하얀색", System.Drawing.Color.FromArgb(255, 255, 255) },
            { "연한회색", System.Drawing.Color.FromArgb(230, 230, 230) },
            { "옅은회색", System.Drawing.Color.FromArgb(230, 230, 230) },
            { "회색", System.Drawing.Color.FromArgb(190, 190, 190) },
            { "진한회색", System.Drawing.Color.FromArgb(105, 105, 105) },
            { "짙은회색", System.Drawing.Color.FromArgb(105, 105, 105) },
            { "검정", System.Drawing.Color.FromArgb(0, 0, 0) },
            { "검정색", System.Drawing.Color.FromArgb(0, 0, 0) },
            { "빨간색", System.Drawing.Color.FromArgb(255, 0, 0) },
            { "빨강", System.Drawing.Color.FromArgb(255, 0, 0) },
            { "밤색", System.Drawing.Color.FromArgb(191, 63, 63) },
            { "갈색", System.Drawing.Color.FromArgb(191, 63, 63) },
            { "주황", System.Drawing.Color.FromArgb(255, 127, 0) },
            { "주황색", System.Drawing.Color.FromArgb(255, 127, 0) },
            { "황금색", System.Drawing.Color.FromArgb(255, 191, 0) },
            { "노랑", System.Drawing.Color.FromArgb(255, 255, 0) },
            { "노란색", System.Drawing.Color.FromArgb(255, 255, 0) },
            { "흐린황록색", System.Drawing.Color.FromArgb(127, 255, 0) },
            { "연두색", System.Drawing.Color.FromArgb(127, 255, 0) },
            { "연두", System.Drawing.Color.FromArgb(127, 255, 0) },
            { "녹색", System.Drawing.Color.FromArgb(0, 255, 0) },
            { "진한녹색", System.Drawing.Color.FromArgb(0, 127, 0) },
            { "짙은녹색", System.Drawing.Color.FromArgb(0, 127, 0) },
            { "해록", System.Drawing.Color.FromArgb(63, 191, 127) },
            { "해록색", System.Drawing.Color.FromArgb(63, 191, 127) },
            { "연한청록", System.Drawing.Color.FromArgb(127, 255, 191) },
            { "녹청", System.Drawing.Color.FromArgb(0, 255, 255) },
            { "녹청색", System.Drawing.Color.FromArgb(0, 255, 255) },
            { "옥색", System.Drawing.Color.FromArgb(63, 191, 191) },
            { "연한보라", System.Drawing.Color.FromArgb(191, 191, 255) },
            { "파랑", System.Drawing.Color.FromArgb(0, 0, 255) },
            { "파란색", System.Drawing.Color.FromArgb(0, 0, 255) },
            { "진한파랑", System.Drawing.Color.FromArgb(0, 0, 191) },
            { "진한파란색", System.Drawing.Color.FromArgb(0, 0, 191) },
            { "짙은파랑", System.Drawing.Color.FromArgb(0, 0, 191) },
            { "짙은파란색", System.Drawing.Color.FromArgb(0, 0, 191) },
            { "자주", System.Drawing.Color.FromArgb(191, 63, 255) },
            { "자주색", System.Drawing.Color.FromArgb(191, 63, 255) },
            { "자홍", System.Drawing.Color.FromArgb(255, 0, 255) },
            { "자홍색", System.Drawing.Color.FromArgb(255, 0, 255) },
            { "보라", System.Drawing.Color.FromArgb(255, 127, 255) },
            { "보라색", System.Drawing.Color.FromArgb(255, 127, 255) },
            { "분홍", System.Drawing.Color.FromArgb(255, 191, 191) },
            { "분홍색", System.Drawing.Color.FromArgb(255, 191, 191) }
        };

        public ObjectColorCommand()
        {
            // Rhino only creates one instance of each command class defined in a
            // plug-in, so it is safe to store a refence in a static property.
            if (Instance is null)
                Instance = this;

            // Runs on every construction, not only the first one that sets Instance.
            RegisterLocalization();
        }

        ///<summary>The only instance of this command.</summary>
        public static ObjectColorCommand Instance
        {
            get; private set;
        }

        ///<returns>The command name as it appears on the Rhino command line.</returns>

        public override string EnglishName
        {
            get { return "ObjectColor"; }
        }

        /// <summary>
        /// The gate check runs before any prompt, so a failed check never asks the user for input.
        /// Every false from ObjectsColor, including a null prompt result, maps to Result.Failure.
        /// </summary>
        protected override Result RunCommand(RhinoDoc p_doc, RunMode e_mode)
        {
            if (!RCL.CheckSelvaNixGadgetAndLog()) return Result.Failure;
            if (!ObjectsColor()) return Result.Failure;
            return Result.Success;
        }

        /// <summary>
        /// Returns false at the first step that yields nothing usable, so objects are recolored
        /// only after both inputs and the parse succeed.
        /// </summary>
        private bool ObjectsColor()
        {
            // Get objects
            var l_RhinoObjects = RCL.Input_GetOjects(L.STR("Select objects to change color"));
            if (l_RhinoObjects == null) return false;

            // 새 색상을 질의한다
            string input_color = RCL.Input_GetString(L.STR("Color"));
            if (input_color == null) return false;

            // 색상을 파악한다
            var (result, color) = GetColor(input_color);
            if (!result) return false;

            // 오브젝트들에 새 색상을 지정
            RCL.SetObjectsColor(l_RhinoObjects, color);
            return true;
        }

        /// <summary>
        /// Returns a success flag with the parsed color; on failure the color is White, and
        /// ObjectsColor ignores it. For example, "127, 255, 0" splits into three parts, and
        /// int.Parse accepts the surrounding spaces, giving chartreuse. "Sea Green" has no commas,
        /// becomes "SeaGreen" and matches "seagreen" without regard to case.
        /// </summary>
        private (bool result, System.Drawing.Color color) GetColor(string color)
        {
            System.Drawing.Color target_color = System.Drawing.Color.White;

            // RGB값으로 까는 방법
            string[] attributes = color.Split(',');
            // Exactly three parts are treated as RGB. Any other count, such as two or four, falls
            // through to the name lookup, which cannot match because no key contains a comma.
            if (attributes.Length == 3)
            {
                // int.Parse throws on non-numeric text, and FromArgb throws for any component
                // outside 0 to 255, such as "300,0,0"; both end in a false result. The
                // three-argument FromArgb sets alpha to 255.
                try
                {
                    target_color = System.Drawing.Color.FromArgb(
                        int.Parse(attributes[0]),
                        int.Parse(attributes[1]),
                        int.Parse(attributes[2]));
                }
                catch
                {
                    return (false, target_color);
                }
            }
            else
            {
                // Only space characters are removed, so tabs or other whitespace stay in the key
                // and make the lookup fail.
                if (!Colors.TryGetValue(color.Replace(" ", ""), out target_color)) return (false, target_color);
            }

            return (true, target_color);
        }   
    }
}
