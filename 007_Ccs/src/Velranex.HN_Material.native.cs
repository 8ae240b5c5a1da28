using System;

// The native side of HN_Material that its managed half calls (after an open, before a save): the
// material's values read from and written into its kernel record, HP_Material.
public partial class HN_Material
{
	/// <summary>Reads the values of the material from its record; false without one.</summary>
	public override unsafe bool ReadPropertyFromCCSObject()
	{
		if (_pMaterial == null)
			return false;
		_density = Module1.Material_GetValue(_pMaterial, 0);
		_youngModulus = Module1.Material_GetValue(_pMaterial, 1);
		_resistance = Module1.Material_GetValue(_pMaterial, 2);
		_thermalExpansion = Module1.Material_GetValue(_pMaterial, 3);
		_poisson = Module1.Material_GetValue(_pMaterial, 4);
		_isMaterialGroupGlass = (int)Module1.Material_GetValue(_pMaterial, 5);
		_isMaterialGroupPanel = (int)Module1.Material_GetValue(_pMaterial, 6);
		_isMaterialGroupGlassGap = (int)Module1.Material_GetValue(_pMaterial, 7);
		_isMaterialGroupPanelGap = (int)Module1.Material_GetValue(_pMaterial, 8);
		_isMaterialGroupPieceArticle = (int)Module1.Material_GetValue(_pMaterial, 9);
		_isMaterialGroupLengthArticle = (int)Module1.Material_GetValue(_pMaterial, 10);
		_materialIndex = (int)Module1.Material_GetValue(_pMaterial, 11);
		_materialType = (material_type)(int)Module1.Material_GetValue(_pMaterial, 12);
		_gabiCode = Module1.Material_GetText(_pMaterial, 0);
		_mappedToDbID = Module1.Material_GetText(_pMaterial, 1);
		_materialDrawingId = Module1.Material_GetText(_pMaterial, 2);
		return true;
	}

	/// <summary>Writes the values of the material into its record; false without one.</summary>
	public override unsafe bool WritePropertyToCCSObject()
	{
		if (_pMaterial == null)
			return false;
		double[] values = { _density, _youngModulus, _resistance, _thermalExpansion, _poisson, _isMaterialGroupGlass, _isMaterialGroupPanel,
			_isMaterialGroupGlassGap, _isMaterialGroupPanelGap, _isMaterialGroupPieceArticle, _isMaterialGroupLengthArticle, _materialIndex, (int)_materialType };
		for (int i = 0; i < values.Length; i++)
			Module1.Material_SetValue(_pMaterial, i, values[i]);
		Module1.Material_SetText(_pMaterial, 0, _gabiCode);
		Module1.Material_SetText(_pMaterial, 1, _mappedToDbID);
		Module1.Material_SetText(_pMaterial, 2, _materialDrawingId);
		return true;
	}
}
