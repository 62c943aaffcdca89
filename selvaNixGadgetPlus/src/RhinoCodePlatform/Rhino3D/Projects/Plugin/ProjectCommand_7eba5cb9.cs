/*
 * Defines a Rhino command named "Randomize" whose run step hands its document and mode to
 * ProjectPlugin, together with this command's fixed Guid.
 */
using System;
using Rhino;
using Rhino.Commands;

#pragma warning disable CA1725 // Parameter name should match base declaration

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_7eba5cb9 : Command
  {
    public Guid CommandId { get; } = new Guid("7eba5cb9-2bac-428d-aa46-39881dc1a809");

    public ProjectCommand_7eba5cb9()
    {
      // Each construction overwrites Instance, so it refers to the most recently created command.
      Instance = this;
    }

    /// <summary>The one and only instance of this command</summary>
    public static ProjectCommand_7eba5cb9 Instance { get; private set; }

    public override string EnglishName => "Randomize";

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      // Initialize runs before RunCode, so the plugin is set up before it executes code for this
      // command.
      ProjectPlugin.Initialize();
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }
}

#pragma warning restore CA1725 // Parameter name should match base declaration
