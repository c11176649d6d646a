using System;
using System.Reflection;
using System.IO;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace LCDesignTool
{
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
    /// Overloads from here on pass exactly the arguments they receive, in the same order, so the
    /// engine sees only the leading inputs given. A new trailing input needs one more overload that
    /// keeps this order.
    /// </summary>
    public MWArray FunctionAutoGain()
    {
      // An empty array calls the engine function with no inputs.
      return mcr.EvaluateFunction("FunctionAutoGain", new MWArray[]{});
    }


    public MWArray FunctionAutoGain(MWArray ModulePath)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                    MWArray Vout)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                    MWArray Vout, MWArray Iload)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                    MWArray Vout, MWArray Iload, MWArray WireR)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                                  WireR);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                    MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                                  WireR, LoadC1);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                    MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                                  WireR, LoadC1, LoadC2);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                    MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                    MWArray LoadESR1)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                                  WireR, LoadC1, LoadC2, LoadESR1);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                    MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                    MWArray LoadESR1, MWArray LoadESR2)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                                  WireR, LoadC1, LoadC2, LoadESR1, LoadESR2);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                    MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                    MWArray LoadESR1, MWArray LoadESR2, MWArray TolC)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                                  WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                    MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                    MWArray LoadESR1, MWArray LoadESR2, MWArray TolC, MWArray TolESR)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                                  WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                    MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                    MWArray LoadESR1, MWArray LoadESR2, MWArray TolC, MWArray TolESR, MWArray Fix_Tol)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                                  WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                    MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                    MWArray LoadESR1, MWArray LoadESR2, MWArray TolC, MWArray TolESR, MWArray Fix_Tol, 
                                    MWArray Cnum)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                                  WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                    MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                    MWArray LoadESR1, MWArray LoadESR2, MWArray TolC, MWArray TolESR, MWArray Fix_Tol, 
                                    MWArray Cnum, MWArray PiFilt)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                                  WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, 
                                  PiFilt);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                    MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                    MWArray LoadESR1, MWArray LoadESR2, MWArray TolC, MWArray TolESR, MWArray Fix_Tol, 
                                    MWArray Cnum, MWArray PiFilt, MWArray Rpi)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                                  WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, 
                                  PiFilt, Rpi);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                    MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                    MWArray LoadESR1, MWArray LoadESR2, MWArray TolC, MWArray TolESR, MWArray Fix_Tol, 
                                    MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                                  WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, 
                                  PiFilt, Rpi, Lpi);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                    MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                    MWArray LoadESR1, MWArray LoadESR2, MWArray TolC, MWArray TolESR, MWArray Fix_Tol, 
                                    MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray TolL)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                                  WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, 
                                  PiFilt, Rpi, Lpi, TolL);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                    MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                    MWArray LoadESR1, MWArray LoadESR2, MWArray TolC, MWArray TolESR, MWArray Fix_Tol, 
                                    MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray TolL, 
                                    MWArray LoadC3)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                                  WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, 
                                  PiFilt, Rpi, Lpi, TolL, LoadC3);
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
