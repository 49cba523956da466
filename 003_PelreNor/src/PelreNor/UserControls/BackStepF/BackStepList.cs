using libObjects;
using System.Collections.Generic;

namespace PelreNor.UserControls.BackStepF
{
    /// <summary>
    /// The undo steps of the configuration screen, oldest first.
    /// </summary>
    public class BackStepList : List<BackStep>
    {
    }
}
