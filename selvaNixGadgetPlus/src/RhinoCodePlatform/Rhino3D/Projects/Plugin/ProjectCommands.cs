/*
 * Registers a set of Rhino commands that each hand their whole run to a shared project runner.
 * Every class derives from Rhino's Command and supplies a command-line name and a fixed Guid. Its
 * RunCommand calls ProjectPlugin.Initialize and then ProjectPlugin.RunCode, passing the command
 * object, that Guid, the active document and the run mode. No class keeps per-run state, so what a
 * command does is settled inside RunCode from what it receives. Each class also keeps a static
 * Instance that points at its most recently constructed object.
 */
using System;

using Rhino;
using Rhino.Commands;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
  /// <summary>
  /// The ScriptRunner style lets a command run other commands through RhinoApp.RunScript while it
  /// is itself running. Every class here carries this style, so the shared runner may script the
  /// document from any of them.
  /// </summary>
  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_9f005177 : Command
  {
    /// <summary>
    /// Rhino matches what the user types at the command line against this name. Changing it renames
    /// the command for users and for macros that call it, while CommandId stays the same.
    /// </summary>
    public override string EnglishName => "DimBoundingBox";
    protected override string CommandContextHelpUrl => "";

    /// <summary>
    /// Built per instance when the object is constructed, and get-only afterwards. A malformed
    /// literal would throw FormatException in the constructor. The class suffix repeats the first
    /// group of this Guid, and every class below follows the same pattern.
    /// </summary>
    public Guid CommandId { get; } = new Guid("9f005177-1651-48a3-b38d-165452ec60a8");
    /// <summary>
    /// Each construction overwrites the static Instance. After a second construction the property
    /// points at the newer object, and the earlier one can no longer be reached through it.
    /// </summary>
    public ProjectCommand_9f005177() => Instance = this;
    /// <summary>
    /// Null until the constructor has run once. The setter is private, so only the constructor
    /// assigns it.
    /// </summary>
    public static ProjectCommand_9f005177 Instance { get; private set; }

    /// <summary>
    /// Rhino calls this override on each run, passing the active document and whether the command
    /// runs interactively or from a script.
    /// </summary>
    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      // Called on every run and always before RunCode. Whichever command the user runs first,
      // Initialize has therefore been invoked before any RunCode call.
      ProjectPlugin.Initialize();
      // The runner gets both the command object and its Guid. The Result it returns goes back to
      // Rhino unchanged, and any exception it throws propagates out of RunCommand.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_acfe4a3c : Command
  {
    /// <summary>
    /// Differs from the BackgroundColor command further down only in its name and Guid literal.
    /// Those two values are all that sets one command here apart from another.
    /// </summary>
    public override string EnglishName => "BackgroundColorDefault";
    protected override string CommandContextHelpUrl => "";

    public Guid CommandId { get; } = new Guid("acfe4a3c-e499-459f-b58f-8dcbb3449572");
    public ProjectCommand_acfe4a3c() => Instance = this;
    public static ProjectCommand_acfe4a3c Instance { get; private set; }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      // The mode is forwarded untouched. A scripted run and an interactive run of this command
      // therefore reach the runner with the same Guid and differ only in mode.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_ee48a4b3 : Command
  {
    public override string EnglishName => "ClippingPlaneNormal";
    protected override string CommandContextHelpUrl => "";

    public Guid CommandId { get; } = new Guid("ee48a4b3-52d0-4630-8884-544aad15a265");
    public ProjectCommand_ee48a4b3() => Instance = this;
    /// <summary>
    /// Other code can reach this command object through Instance without holding a reference, for
    /// example to read CommandId. This only works once the object has been constructed; before that
    /// it reads null.
    /// </summary>
    public static ProjectCommand_ee48a4b3 Instance { get; private set; }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      // Invoked again on each run of this command, not only the first, so repeated runs call
      // Initialize repeatedly before RunCode.
      ProjectPlugin.Initialize();
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_6d0e1d85 : Command
  {
    public override string EnglishName => "DotZ";
    protected override string CommandContextHelpUrl => "";

    /// <summary>
    /// The Guid comes from a constant literal, so CommandId is identical across instances and
    /// across Rhino sessions.
    /// </summary>
    public Guid CommandId { get; } = new Guid("6d0e1d85-0078-4464-acba-758f3de7b5db");
    public ProjectCommand_6d0e1d85() => Instance = this;
    public static ProjectCommand_6d0e1d85 Instance { get; private set; }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      // The same two-step sequence as every other command. Reversing the two calls would let
      // RunCode run before Initialize on a first invocation.
      ProjectPlugin.Initialize();
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_018f70a6 : Command
  {
    public override string EnglishName => "ExplodedView";
    protected override string CommandContextHelpUrl => "";

    /// <summary>
    /// Nothing derives CommandId from EnglishName. Renaming the command leaves this Guid, and so
    /// what the runner receives as the command's key, unchanged.
    /// </summary>
    public Guid CommandId { get; } = new Guid("018f70a6-5b4d-496b-85ed-56e76387e8a1");
    public ProjectCommand_018f70a6() => Instance = this;
    public static ProjectCommand_018f70a6 Instance { get; private set; }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      // doc is the document Rhino passes for this particular run and is handed on as-is. Nothing
      // here caches it, so every run uses the document current at that call.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_0c581ff6 : Command
  {
    public override string EnglishName => "AddLayouts";
    protected override string CommandContextHelpUrl => "";

    public Guid CommandId { get; } = new Guid("0c581ff6-eca6-4e67-8a16-c27c42b6aca2");
    /// <summary>
    /// The constructor's only effect is the Instance assignment; CommandId is set by its own
    /// initializer.
    /// </summary>
    public ProjectCommand_0c581ff6() => Instance = this;
    public static ProjectCommand_0c581ff6 Instance { get; private set; }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      // The Result value (for example success, cancel or failure) is decided entirely by RunCode.
      // This method adds no handling of its own.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_604d6965 : Command
  {
    public override string EnglishName => "ArrowsByCrvs";
    protected override string CommandContextHelpUrl => "";

    /// <summary>
    /// A new command follows this same shape. It needs its own class, a distinct EnglishName and a
    /// new Guid literal, with RunCommand delegating exactly as here.
    /// </summary>
    public Guid CommandId { get; } = new Guid("604d6965-4fd6-4f53-8041-81f3e1150dbc");
    public ProjectCommand_604d6965() => Instance = this;
    public static ProjectCommand_604d6965 Instance { get; private set; }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      // The command object is passed as well as its Guid, so the runner can read anything else on
      // it, such as EnglishName.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_739bd73e : Command
  {
    /// <summary>
    /// A separate command from the BackgroundColorDefault class above, with its own Guid. Any
    /// sharing between the two would have to happen inside the runner.
    /// </summary>
    public override string EnglishName => "BackgroundColor";
    protected override string CommandContextHelpUrl => "";

    public Guid CommandId { get; } = new Guid("739bd73e-c253-41bb-86f9-08a582604a6f");
    public ProjectCommand_739bd73e() => Instance = this;
    public static ProjectCommand_739bd73e Instance { get; private set; }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      // No try/catch surrounds these calls. A failure in Initialize prevents RunCode from running
      // at all on that invocation.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_23aeceb4 : Command
  {
    public override string EnglishName => "BooleanUnionSubSrfs";
    protected override string CommandContextHelpUrl => "";

    public Guid CommandId { get; } = new Guid("23aeceb4-0a3d-4e7f-9aac-769da6001812");
    /// <summary>
    /// Instance is static per class, so each command type keeps its own slot and constructing one
    /// command never changes another's Instance.
    /// </summary>
    public ProjectCommand_23aeceb4() => Instance = this;
    public static ProjectCommand_23aeceb4 Instance { get; private set; }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      // The Guid passed here is this class's own CommandId, never another command's, so each
      // command reaches the runner under a distinct key.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_b2ebc7f7 : Command
  {
    public override string EnglishName => "selvaNixGadgetHelp";
    protected override string CommandContextHelpUrl => "";

    /// <summary>
    /// The Guid is fixed at compile time like every other command's, so nothing at run time alters
    /// which key this command sends.
    /// </summary>
    public Guid CommandId { get; } = new Guid("b2ebc7f7-1ebb-47cf-83a4-eeed6479d8fd");
    public ProjectCommand_b2ebc7f7() => Instance = this;
    public static ProjectCommand_b2ebc7f7 Instance { get; private set; }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      // Uses the identical call pair as the other commands; the runner, not this class,
      // distinguishes what this command does.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_26076639 : Command
  {
    public override string EnglishName => "selvaNixHome";
    protected override string CommandContextHelpUrl => "";

    public Guid CommandId { get; } = new Guid("26076639-2da0-4872-8860-4161f587941f");
    /// <summary>
    /// As in every class, the expression-bodied constructor assigns Instance and takes no
    /// arguments.
    /// </summary>
    public ProjectCommand_26076639() => Instance = this;
    public static ProjectCommand_26076639 Instance { get; private set; }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      // Returns directly whatever RunCode yields, with no check of doc or mode beforehand. Any
      // null handling for those arguments lies with the runner.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_ae148a1e : Command
  {
    public override string EnglishName => "CastVectorShadow";
    protected override string CommandContextHelpUrl => "";

    public Guid CommandId { get; } = new Guid("ae148a1e-dc96-4563-afa5-07d303d6d552");
    /// <summary>
    /// Reading Instance before Rhino has built this command gives null, so callers of the static
    /// property should check it.
    /// </summary>
    public ProjectCommand_ae148a1e() => Instance = this;
    public static ProjectCommand_ae148a1e Instance { get; private set; }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      // Passes the document and mode through untouched; no other state from this class besides the
      // command object and CommandId reaches the runner.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_ac6a0fe0 : Command
  {
    public override string EnglishName => "CircleCenterPoints";
    protected override string CommandContextHelpUrl => "";

    public Guid CommandId { get; } = new Guid("ac6a0fe0-b487-478f-8889-b6066579957f");
    /// <summary>
    /// Only the Instance assignment runs in this constructor.
    /// </summary>
    public ProjectCommand_ac6a0fe0() => Instance = this;
    public static ProjectCommand_ac6a0fe0 Instance { get; private set; }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      // Delegates in the same order as every class: Initialize first, then RunCode with this
      // class's Guid.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_65d36cad : Command
  {
    public override string EnglishName => "DistanceBetween2Faces";
    protected override string CommandContextHelpUrl => "";

    /// <summary>
    /// The class name and this Guid share their first eight hex digits. Keeping them paired makes a
    /// command class easy to find from its CommandId.
    /// </summary>
    public Guid CommandId { get; } = new Guid("65d36cad-8e08-4441-a1cb-af6abd025f83");
    public ProjectCommand_65d36cad() => Instance = this;
    public static ProjectCommand_65d36cad Instance { get; private set; }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      // The Result goes straight back to Rhino. Whether the run counts as completed or cancelled
      // depends only on RunCode's return value.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_6c928482 : Command
  {
    public override string EnglishName => "DistancePt2Objs";
    protected override string CommandContextHelpUrl => "";

    public Guid CommandId { get; } = new Guid("6c928482-700c-4243-8ee0-0982befeeb1a");
    /// <summary>
    /// Each new object replaces the previous value of Instance.
    /// </summary>
    public ProjectCommand_6c928482() => Instance = this;
    public static ProjectCommand_6c928482 Instance { get; private set; }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      // Run mode is forwarded as received, so this class never forces interactive or scripted
      // behaviour itself.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_d4f9367c : Command
  {
    public override string EnglishName => "DotSerial";
    protected override string CommandContextHelpUrl => "";

    public Guid CommandId { get; } = new Guid("d4f9367c-547f-41ee-b832-3a1115dea03f");
    /// <summary>
    /// Sets the static Instance on construction, as in every class.
    /// </summary>
    public ProjectCommand_d4f9367c() => Instance = this;
    public static ProjectCommand_d4f9367c Instance { get; private set; }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      // The runner receives this object, its CommandId, doc and mode, and nothing else.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_cec5bff8 : Command
  {
    public override string EnglishName => "ExtendMulti";
    protected override string CommandContextHelpUrl => "";

    public Guid CommandId { get; } = new Guid("cec5bff8-60ec-4e06-a4b5-7b5a3309b853");
    /// <summary>
    /// The constructor holds no logic beyond the Instance assignment.
    /// </summary>
    public ProjectCommand_cec5bff8() => Instance = this;
    public static ProjectCommand_cec5bff8 Instance { get; private set; }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      // Every run of this command passes through Initialize before reaching RunCode.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_3647a4a9 : Command
  {
    public override string EnglishName => "ExtractISoCurvesDivide";
    protected override string CommandContextHelpUrl => "";

    public Guid CommandId { get; } = new Guid("3647a4a9-e1f1-4777-be04-a356f29c5de0");
    /// <summary>
    /// Overwrites Instance with the object being built.
    /// </summary>
    public ProjectCommand_3647a4a9() => Instance = this;
    public static ProjectCommand_3647a4a9 Instance { get; private set; }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      // The same delegation as the other commands; this class adds no argument checks of its own.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_64d8f6e0 : Command
  {
    public override string EnglishName => "FilletCornerCutting";
    protected override string CommandContextHelpUrl => "";

    public Guid CommandId { get; } = new Guid("64d8f6e0-0ef8-4465-b73e-61bc4324ce0d");
    /// <summary>
    /// Sets Instance when Rhino constructs the command.
    /// </summary>
    public ProjectCommand_64d8f6e0() => Instance = this;
    public static ProjectCommand_64d8f6e0 Instance { get; private set; }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      // Hands over this object and its fixed Guid, so the runner's input differs from other
      // commands only in those two values.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_35667fc4 : Command
  {
    public override string EnglishName => "FlowMulti";
    protected override string CommandContextHelpUrl => "";

    public Guid CommandId { get; } = new Guid("35667fc4-55c5-4943-803b-0bcdc7bfe19a");
    /// <summary>
    /// Instance follows the most recent construction.
    /// </summary>
    public ProjectCommand_35667fc4() => Instance = this;
    public static ProjectCommand_35667fc4 Instance { get; private set; }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      // Initialize runs first, then RunCode's Result is returned unchanged.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_eddaa271 : Command
  {
    public override string EnglishName => "LawnGrassMesh";
    protected override string CommandContextHelpUrl => "";

    public Guid CommandId { get; } = new Guid("eddaa271-03dc-4d16-8a30-67624a612713");
    /// <summary>
    /// Construction has one side effect, the Instance assignment.
    /// </summary>
    public ProjectCommand_eddaa271() => Instance = this;
    public static ProjectCommand_eddaa271 Instance { get; private set; }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      // Forwards doc and mode exactly as Rhino passed them.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_dcdc392e : Command
  {
    public override string EnglishName => "LengthCrvs";
    protected override string CommandContextHelpUrl => "";

    public Guid CommandId { get; } = new Guid("dcdc392e-1b7e-412e-a451-a1d8c3aa7f36");
    /// <summary>
    /// Stores this object as the class's Instance.
    /// </summary>
    public ProjectCommand_dcdc392e() => Instance = this;
    public static ProjectCommand_dcdc392e Instance { get; private set; }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      // Follows the same call order as every other command class.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_c200c480 : Command
  {
    public override string EnglishName => "Merge2LinearDimensions";
    protected override string CommandContextHelpUrl => "";

    public Guid CommandId { get; } = new Guid("c200c480-4cb7-439d-8cc2-72b818e1a86c");
    /// <summary>
    /// The last constructed object wins the Instance slot.
    /// </summary>
    public ProjectCommand_c200c480() => Instance = this;
    public static ProjectCommand_c200c480 Instance { get; private set; }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      // The Result comes entirely from RunCode.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_7a840f7d : Command
  {
    public override string EnglishName => "MoveToZLevel";
    protected override string CommandContextHelpUrl => "";

    public Guid CommandId { get; } = new Guid("7a840f7d-46f6-4ee7-9323-68f7dd18c42c");
    /// <summary>
    /// Instance is assigned here and nowhere else in the class.
    /// </summary>
    public ProjectCommand_7a840f7d() => Instance = this;
    public static ProjectCommand_7a840f7d Instance { get; private set; }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      // Delegates the run using this class's CommandId as the key.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_0e8c610b : Command
  {
    public override string EnglishName => "MoveToZPt";
    protected override string CommandContextHelpUrl => "";

    public Guid CommandId { get; } = new Guid("0e8c610b-ce9d-4527-8abf-c648b6f2a619");
    /// <summary>
    /// Same constructor pattern: the only work is setting Instance.
    /// </summary>
    public ProjectCommand_0e8c610b() => Instance = this;
    public static ProjectCommand_0e8c610b Instance { get; private set; }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      // Runs Initialize before every RunCode, as all commands here do.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_ac88b989 : Command
  {
    public override string EnglishName => "ObjColorAsMatColor";
    protected override string CommandContextHelpUrl => "";

    public Guid CommandId { get; } = new Guid("ac88b989-cced-4d73-8273-648233c5c36b");
    /// <summary>
    /// Updates Instance on each construction.
    /// </summary>
    public ProjectCommand_ac88b989() => Instance = this;
    public static ProjectCommand_ac88b989 Instance { get; private set; }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      // Passes the current document through without inspecting it.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_c9393bf1 : Command
  {
    public override string EnglishName => "OrientByFace";
    protected override string CommandContextHelpUrl => "";

    public Guid CommandId { get; } = new Guid("c9393bf1-93cc-4315-906e-11b8c1ef15fd");
    /// <summary>
    /// Assigns the static Instance from the new object.
    /// </summary>
    public ProjectCommand_c9393bf1() => Instance = this;
    public static ProjectCommand_c9393bf1 Instance { get; private set; }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      // Returns the runner's Result unchanged.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_b9f989af : Command
  {
    public override string EnglishName => "OrientByFlatFaceToXY";
    protected override string CommandContextHelpUrl => "";

    public Guid CommandId { get; } = new Guid("b9f989af-14bd-4154-89cf-db40963da87c");
    /// <summary>
    /// Sets Instance to this object.
    /// </summary>
    public ProjectCommand_b9f989af() => Instance = this;
    public static ProjectCommand_b9f989af Instance { get; private set; }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      // The same Initialize-then-RunCode sequence as the rest.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_67fa6896 : Command
  {
    public override string EnglishName => "PolylineToCrv";
    protected override string CommandContextHelpUrl => "";

    public Guid CommandId { get; } = new Guid("67fa6896-f3b9-4902-b827-dd0f839037c9");
    /// <summary>
    /// Assigns Instance as the constructor's only step.
    /// </summary>
    public ProjectCommand_67fa6896() => Instance = this;
    public static ProjectCommand_67fa6896 Instance { get; private set; }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      // Forwards this command's Guid and run mode to the runner.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_b4084f29 : Command
  {
    public override string EnglishName => "PrintTextContents";
    protected override string CommandContextHelpUrl => "";

    public Guid CommandId { get; } = new Guid("b4084f29-7073-44f5-b7b1-75bb6c436bc3");
    /// <summary>
    /// Instance points at the latest object built.
    /// </summary>
    public ProjectCommand_b4084f29() => Instance = this;
    public static ProjectCommand_b4084f29 Instance { get; private set; }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      // No work happens here beyond the two shared calls.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_1656c644 : Command
  {
    public override string EnglishName => "RebuildCrvCountByLength";
    protected override string CommandContextHelpUrl => "";

    public Guid CommandId { get; } = new Guid("1656c644-9c02-43d0-98da-662584b1b791");
    /// <summary>
    /// The constructor only updates Instance.
    /// </summary>
    public ProjectCommand_1656c644() => Instance = this;
    public static ProjectCommand_1656c644 Instance { get; private set; }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      // RunCode's Result becomes this command's Result directly.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_5a856b9e : Command
  {
    public override string EnglishName => "RevCloudsBySketch";
    protected override string CommandContextHelpUrl => "";

    public Guid CommandId { get; } = new Guid("5a856b9e-ae89-4546-9cb8-260895b67e95");
    /// <summary>
    /// Stores the new object in Instance.
    /// </summary>
    public ProjectCommand_5a856b9e() => Instance = this;
    public static ProjectCommand_5a856b9e Instance { get; private set; }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      // Delegates exactly like the other commands, keyed by its own Guid.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_d56b710a : Command
  {
    public override string EnglishName => "SelDotsByContent";
    protected override string CommandContextHelpUrl => "";

    public Guid CommandId { get; } = new Guid("d56b710a-9732-4f43-8ad6-544501ef99f3");
    /// <summary>
    /// The last class follows the shared pattern as well: the constructor assigns Instance and
    /// nothing else.
    /// </summary>
    public ProjectCommand_d56b710a() => Instance = this;
    public static ProjectCommand_d56b710a Instance { get; private set; }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      // The whole run is delegated here, as for every command in the file, and the runner's Result
      // ends the command.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }
}
