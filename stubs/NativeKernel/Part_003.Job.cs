// Stand-in for the native kernel's job outputs, as far as the 3D framework (003) serves them:
// the 3D statics result of a job (Fwk3DStaticsResult) runs the static calculation of 003 over the
// 3D framework of each of the job's items, with the job's 3D statics properties, and shows each
// result in the editor's results panel (004); a calculation that fails says why. The job's item
// list keeps the job items that the job writes into it, which are the job's items that the kernel
// answers (Part_020.JobItems.cs); a job's optimisation is answered done.
// The job's other outputs: Part_020.JobOutputs.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Framework3D.Static3D;

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 64)]
public unsafe partial struct H_JobItemList
{
    // The job's item list: one per job, holding its job items (each the construction of its item)
    // in the job's order.
    internal static H_JobItemList* FromJob(H_Job* job) { return (H_JobItemList*)NativeRecordValues.Owned(job, "JobItemList", sizeof(H_JobItemList)); }
    internal static List<IntPtr> Items(H_JobItemList* list)
    {
        List<IntPtr> items = NativeRecordValues.Get<List<IntPtr>>(list, "Items");
        if (items == null)
            NativeRecordValues.Set(list, "Items", items = new List<IntPtr>());
        return items;
    }
    internal static void Add(H_JobItemList* list, H_Construction* construction) { Items(list).Add((IntPtr)construction); }
    internal static void Clear(H_JobItemList* list) { Items(list).Clear(); }
}

internal unsafe partial class Module1
{
    // A job's 3D statics properties: the calculation is on for its items; the rest (wind and
    // snow, safety factors, glazing blocks, report) are the defaults, the job keeps no others.
    internal static Static3DPropertiesFromJob Job_Static3DProperties(H_Job* job)
    {
        return new Static3DPropertiesFromJob { CalculationEnabled = job != null };
    }

    // The kernel's optimisation of a job (its cuts, pieces and parts), which the stand-in does not
    // compute: it answers done, so the job's outputs go on.
    internal static bool JobOptimize(H_Job* job) { return job != null; }
    // The job's optimised flag, as the job sets it.
    internal static void noz(H_Job* job, bool optimized) { NativeRecordValues.Set(job, "Optimized", optimized); }
    internal static bool odc(H_Job* job) { return NativeRecordValues.Get<bool>(job, "Optimized"); }

    // The job's 3D statics result (its output Fwk3DStaticsResult, Part_020.JobOutputs.cs).
    internal static bool JobFwk3DStaticsResult(H_Job* job)
    {
        bool done = false;
        foreach (IntPtr construction in H_JobItemList.Items(H_JobItemList.FromJob(job)).ToList())
            done |= Static3DResult((H_Construction*)construction, Job_Static3DProperties(job));
        return done;
    }

    private static bool Static3DResult(H_Construction* construction, Static3DPropertiesFromJob properties)
    {
        var framework = new Framework3D.VirtualDatabase.Framework(new Kernel.dotnet.Framework.FrameworkPtr(Construction_Get3DFramework(construction)));
        if (!framework.LoadWireframeFromSyrotec(new Kernel.dotnet.M_Error()) || !framework.Wireframe.Edges.Any())
            return false;
        Static3DModel model = framework.Static3DModel;
        model.PropertiesFromJob = properties;
        if (model.FromJob) // as the editor takes them: a framework set to its own wind and snow keeps them
            model.SetValuesFromJob();
        Static3DError error;
        if (!Static3DCalculationHelper.CalculateStatic(framework.Wireframe, model, p => { }, out error))
        {
            MessageBox.Show(error?.ErrorMessage ?? "", "Static3D", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
        using (var window = new Form { Text = "Static3D", Width = 640, Height = 480, StartPosition = FormStartPosition.CenterScreen })
        {
            var results = new SolraVio.Forms.Static3DResultsForm(model.BuildingType) { Dock = DockStyle.Fill };
            results.SetResults(Static3DCalculationHelper.GetResultsSummary(framework.Wireframe, model.FixedFrame));
            window.Controls.Add(results);
            window.ShowDialog();
        }
        return true;
    }
}
