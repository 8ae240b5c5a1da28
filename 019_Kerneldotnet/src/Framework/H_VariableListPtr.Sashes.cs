using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Kernel.dotnet
{
  public partial class H_VariableListPtr
  {
    private static readonly Regex SashOffsetName = new Regex("^SASH(\\d+)_(T|B|L|R|Z|HCORR)$");

    /// <summary>
    /// The sash offsets that an infill type keeps among its attributes, one entry a sash in sash
    /// order: the variables SASH&lt;n&gt;_T, _B, _L, _R, _Z and _HCORR (n from 1). A sash with no
    /// such variable gets zero offsets; a list with none gives an empty list.
    /// </summary>
    public List<InfillSashOffset> GetSashesOffsets()
    {
      List<InfillSashOffset> offsets = new List<InfillSashOffset>();
      foreach (Tuple<string, H_ValuePtr> variable in this)
      {
        Match match = SashOffsetName.Match(variable.Item1 ?? string.Empty);
        if (!match.Success)
          continue;
        int index = int.Parse(match.Groups[1].Value) - 1;
        if (index < 0)
          continue;
        while (offsets.Count <= index)
          offsets.Add(new InfillSashOffset());
        double value = variable.Item2.AsDouble();
        switch (match.Groups[2].Value)
        {
          case "T": offsets[index].SASH_T = value; break;
          case "B": offsets[index].SASH_B = value; break;
          case "L": offsets[index].SASH_L = value; break;
          case "R": offsets[index].SASH_R = value; break;
          case "Z": offsets[index].SASH_Z = value; break;
          default: offsets[index].SASH_HCORR = value; break;
        }
      }
      return offsets;
    }
  }
}
