using System;
using System.ComponentModel;
using MelneRen.PropertyGrid;

partial class HN_IPAMechanicalProperties : HN_IPAProperties
{
   virtual protected void ResetProperties()
   {
      _name = "";
      _description = "";
   }

   // These fields store the values of the public properties.

   private   String _name;
   private   String _description;
   unsafe protected H_SubMechanicalProperty* _pHSubMechanicalProperty;
   unsafe protected H_MechanicalProperty* _pHMechanicalProperty;

   /// <summary>
   /// Builds the mechanical sheet from a native sub-property. The value 3 is passed to the base
   /// constructor together with a null argument.
   /// </summary>
   unsafe public HN_IPAMechanicalProperties(H_VariableList* variableList,H_SubMechanicalProperty* pHSubMechanicalProperty,H_ProfileInformationList* profileInformationList)
      : base(3,variableList,null,profileInformationList)
   {
      _pHSubMechanicalProperty = pHSubMechanicalProperty;
      // A null sub-property gives empty defaults; otherwise the fields are loaded from the native
      // object.
      if (pHSubMechanicalProperty == null)
         ResetProperties();
      else
         UpdatePropertiesFromObject();
   }

   /// <summary>
   /// Left empty on purpose, since this sheet holds no expressions that need re-evaluating.
   /// </summary>
   public virtual void RefreshExpressions()
   {
   }
   // Public properties
   [TranslatedName("MECHANICAL", 3 , "Description")]
   [DefaultValue("")]
   [TranslatedCategory("MECHANICAL", 1, "Main", "1- ")]
   [PropertyOrder(default(int),1)]
   public String Description
   {
      get
      {
         return _description;
      }
   }

   /// <summary>Reads the general mechanical property behind the sub-property, with its name.</summary>
   unsafe protected override void UpdatePropertiesFromObject()
   {
      ResetProperties();
      _pHMechanicalProperty = _pHSubMechanicalProperty->mechanicalProperty();
      _description = Native.GetMechanicalPropertyDescription(_pHSubMechanicalProperty);
   }

   /// <summary>
   /// Turns a direction text into the work direction of the mechanical property; the base sheet has
   /// none, the rotation sheet sets its beta and gamma from it.
   /// </summary>
   protected virtual bool UpdateWorkDirection(string side)
   {
      double x, y, z;
      return DirectionVector(side, out x, out y, out z);
   }
}
