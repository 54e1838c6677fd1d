using System.Runtime.CompilerServices;

// The light-spot correction tool (184, LightspotCorrectionTool) works its screen through the correction pages' CommonMethod.
[assembly: InternalsVisibleTo("LightspotCorrectionTool")]
