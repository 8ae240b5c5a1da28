/*
 * Shows a DXF entity's name and its group's scale and rotation as read-only values. Every getter
 * reads the current native value and also stores it in a public m_ field, so those fields hold
 * whatever a getter last read. For scale and rotation that stored value is unrounded.
 */
using System;

using System.Runtime.CompilerServices;
using System.ComponentModel;
public class JALDENOR_DxfProperty: HDrawingGeneratorContainer.HN_Property 
{
  

	private unsafe H_DxfInformation* _dxfInformation=null;
	private unsafe JALDENOR_Group* _group=null;
	private unsafe JALDENOR_Scene* _scene=null;
	private unsafe H_CommandManager* commandManager=null;
 
    
    [Category("Other")]
    public string m_Name;

    public double m_Scale;
    public double m_Rotation;
    public double m_X;
    public double m_Y;

	public override String GetPropertyName()
	{
		return "Dxf";
	}


   
	#region Properties
	[Category("Basic")]
	public unsafe string Name
	{
         get
        {
            string n = new string(JALDENOR_DxfEntityNative.swig.ajtg(JALDENOR_DxfEntityNative.swig.aklo(_dxfInformation)));
            m_Name = n;
            return n;
        }
	}

	[TypeConverter(typeof(HDrawingGeneratorContainer.NumbersConverter))]
	[Category("Transformations")]
	unsafe public double Scale
	{
        get
        {
            double value = JALDENOR_TransformationNative.swig.ajrz(JALDENOR_BaseNative.swig.ajsb((JALDENOR_Base*)_group));
            m_Scale = value;
            // Rounds to three decimals, with halves going away from zero. For example, 1.23456
            // times 1000 is 1234.56, which rounds to 1235 and gives 1.235.
            return Math.Round(value * 1000, MidpointRounding.AwayFromZero) / 1000;
        }
    }
	
	[Category("Transformations")]
	[TypeConverter(typeof(HDrawingGeneratorContainer.NumbersConverter))]
	public unsafe double Rotation
	{
        get 
        {
            // The native rotation is converted from radians to degrees before rounding, so π/2
            // yields 90. m_Rotation keeps the unrounded degrees.
            double value = JALDENOR_TransformationNative.swig.ajrx(JALDENOR_BaseNative.swig.ajsb((JALDENOR_Base*)_group)) * (180 / Math.PI);
            m_Rotation = value;
            return Math.Round(value * 1000, MidpointRounding.AwayFromZero) / 1000;
        }
	}
	#endregion 
}
