/*
 * Exposes a native polyline's closed flag and a vertex index as properties. The flag is read from
 * and written to the object behind _polyline, and it is written only when the new value differs.
 */
using System;

using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
public class HN_PolylineProperty : HN_BaseItemProperty
{
    private int _vertex;

    private unsafe JALDENOR_Polyline* _polyline = null;
    private unsafe H_CommandManager* _commandManager = null;



    public override String GetPropertyName()
    {
        return "Polyline";
    }



    #region Properties
    public unsafe bool Closed
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get { return JALDENOR_PolylineNative.swig.akuh(_polyline); }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            if (JALDENOR_PolylineNative.swig.akuh(_polyline) != value)
            {
                JALDENOR_PolylineNative.swig.akug(_polyline, value);
            }
        }
    }

    public int Vertex
    {
        get { return _vertex; }
        set
        {
            // Vertex is stored only in this object and never sent to the native polyline. Setting
            // the same value again raises no notification; a change calls OnPropertyChanged with
            // Vertex.
            if (_vertex != value)
            {
                _vertex = value;
                this.OnPropertyChanged("Vertex");
            }
        }
    }

    #endregion
}
