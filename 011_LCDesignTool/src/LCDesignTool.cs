/*
 * LCDesignTool.cs
 *
 * C# interface to the MATLAB functions compiled into LCDesignTool.dll: start-up,
 * construction and disposal. The overloads of each MATLAB function are in
 * LCDesignTool.<function name>.cs, e.g. LCDesignTool.FunctionSystemSim.cs.
 *
 * MATLAB Compiler: 6.5 (R2017b)
 */

using System;
using System.Reflection;
using System.IO;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace LCDesignTool
{
  /// <summary>
  /// Provides a single class to manage a MATLAB Compiler shared library for the
  /// MATLAB function(s) compiled into LCDesignTool.dll.
  /// </summary>
  /// <remarks>
  /// Provides a single class to manage a MATLAB Compiler shared library, or
  /// DLL, for the MATLAB function(s) compiled into LCDesignTool.dll.  This class will be
  /// responsible for library instantiation and termination and will provide
  /// a .NET function wrapper(s) for each MATLAB function contained within
  /// LCDesignTool.dll.
  /// </remarks>
  public partial class LCDesignTool : IDisposable
  {
    /// <summary>
    /// Runs once per AppDomain before first use. Failures are stored in ex_ rather than thrown
    /// here, so the type still loads and the error is raised at each construction.
    /// </summary>
    static LCDesignTool()
    {
      if (MWMCR.MCRAppInitialized) 
      {
        try 
        {
          Assembly assembly= Assembly.GetExecutingAssembly();

          string ctfFilePath= assembly.Location;

          // Cuts the file name from the assembly path, leaving its directory.
          int lastDelimiter= ctfFilePath.LastIndexOf(Path.DirectorySeparatorChar);

          ctfFilePath= ctfFilePath.Remove(lastDelimiter, (ctfFilePath.Length - lastDelimiter));

          string ctfFileName = "LCDesignTool.ctf";

          //raw stream
          Stream embeddedCtfStream = null;

          // The first resource whose name contains the file name is used. If none matches, the
          // stream stays null and is still passed to MWMCR.
          String[] resourceStrings = assembly.GetManifestResourceNames();
          foreach (String name in resourceStrings)
          {
            if (name.Contains(ctfFileName))
            {
              embeddedCtfStream = assembly.GetManifestResourceStream(name);
              break;
            }
          }
          // mcr is assigned only on this path. When ex_ is set, mcr stays null, and the
          // constructor throw keeps any instance from reaching it.
          mcr= new MWMCR("", ctfFilePath, embeddedCtfStream, true);
        }
        catch (Exception ex) 
        {
          // Keeps the underlying cause as the inner exception for callers of the constructor.
          ex_=  new Exception("MWArray assembly failed to be initialized", ex);
        }
      }
      else 
      {
        // Covers the runtime not being initialized for this application. No MWMCR is created in
        // that case.
        ex_ = new ApplicationException("MWArray assembly could not be initialized");
      }
    }


    /// <summary>
    /// Fails every construction with the same stored exception when startup failed. Each throw of
    /// that shared object replaces its stack trace.
    /// </summary>
    public LCDesignTool()
    {
      if(ex_ != null)
      {
        throw ex_;
      }
    }


    /// <summary>
    /// Calls Dispose(false) when Dispose was never called. There are no managed members to release
    /// on that path.
    /// </summary>
    ~LCDesignTool()
    {
      Dispose(false);
    }


    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }


    /// <summary>
    /// Only marks the instance disposed. The shared static mcr is not released here, so other
    /// instances keep working after one is disposed.
    /// </summary>
    protected virtual void Dispose(Boolean disposing)
    {
      if (!this.disposed)
      {
        this.disposed= true;
      }
    }


    /// <summary>
    /// This method will cause a MATLAB figure window to behave as a modal dialog box.
    /// The method will not return until all the figure windows associated with this
    /// component have been closed.
    /// </summary>
    public void WaitForFiguresToDie()
    {
      // Blocks the calling thread until every figure window associated with this component has
      // been closed. It belongs after the FunctionValidate call whose plots should stay up.
      mcr.WaitForFiguresToDie();
    }


    /// <summary>
    /// Shared by all instances and set once by the static constructor.
    /// </summary>
    private static MWMCR mcr= null;

    /// <summary>
    /// Non-null exactly when startup failed. After that, construction can never succeed in this
    /// AppDomain.
    /// </summary>
    private static Exception ex_= null;

    private bool disposed= false;
  }
}
