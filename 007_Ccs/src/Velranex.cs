/*
 * Keeps edited objects in keyed, ordered lists, loads the length-article and piece-article lists
 * and their group lists, and buffers objects for copy, cut and paste. HN_List holds each object
 * twice, in a List for position and in a Dictionary keyed by Code, and each add or remove touches
 * both. HN_IPA_Manager first creates placeholder root and user groups. It then loads each group
 * list and replaces those groups with lookups by code, and finally rebuilds each article list
 * through HN_List.InitList. HN_CopyPaster stores the objects taken from each parent group. Copy
 * duplicates phases and job items at once. Paste moves or links them, and NewFromCopy creates new
 * items inside a job or phase.
 */
using Kernel.dotnet.Database;
using System;
using Ccs;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// Classe contenant les ensemble d'objet
/// </summary>
public class HN_List : IEnumerable, IDisposable
{
	/// <summary>
	/// The kind of record held; InitList asks the kernel for records of this kind, and the
	/// manager-only constructor sets it to CCS_PT_NONE.
	/// </summary>
	private CCS_pt_type fTypeObject;

	/// <summary>
	/// _list gives order and lookup by position, _dictionary lookup by Code. Two objects with the
	/// same Code both stay in _list, but _dictionary keeps only the one written last.
	/// </summary>
	private List<HN_EditedObject> _list;
	private Dictionary<string, HN_EditedObject> _dictionary;

	/// <summary>
	/// Passed to the factory by InitList; it may be null, as HN_IPA_Manager passes null.
	/// </summary>
	protected HN_Manager m_pManager;
	
    public HN_List(CCS_pt_type value, HN_Manager aManager)
	{
		_list = new List<HN_EditedObject>();
		_dictionary = new Dictionary<string, HN_EditedObject>();
		
		fTypeObject = value;
		
		m_pManager = aManager;
	}
	
    public HN_List(HN_Manager aManager)
	{
		_list = new List<HN_EditedObject>();
		_dictionary = new Dictionary<string, HN_EditedObject>();
		
		fTypeObject = CCS_pt_type.CCS_PT_NONE;
		
		m_pManager = aManager;			
	}
	
	/// <summary>
	/// Runs only from Dispose(true). Clear(true) disposes every object and empties both containers
	/// before the manager reference is dropped.
	/// </summary>
	private void ReleaseManaged()
	{
		IDisposable disposableList;
		Dictionary<string, HN_EditedObject> dictionary = _dictionary;
		if (dictionary != null)
		{
			dictionary.Clear();
		}
		if (_list != null)
		{
			Clear(true);
			disposableList = _list as IDisposable;
			if (disposableList != null)
			{
				disposableList.Dispose();
			}
		}
		m_pManager = null;
	}
	
	private void ReleaseUnmanaged()
	{
	}
	
	/// <summary>
	/// The dictionary indexer throws KeyNotFoundException for an unknown code before anything is
	/// removed, unlike the string indexer, which returns null.
	/// </summary>
	public void Delete(string sCode)
    {
		HN_EditedObject item = _dictionary[sCode];
		_dictionary.Remove(sCode);
		_list.Remove(item);
		// Keeps the instance reachable until this point; most members end the same way.
		GC.KeepAlive(this);	
	}
	/// <summary>
	/// Removes by the object's current Code, so a Code changed outside Rename leaves the old key in
	/// the dictionary. An absent object is ignored, because both Remove calls just return false.
	/// </summary>
	public void Remove(HN_EditedObject pObject)
	{
		_list.Remove(pObject);
		_dictionary.Remove(pObject.Code);
		GC.KeepAlive(this);
	}
	/// <summary>
	/// Loads the records of the list's kind that the kernel holds, each as the object of its kind.
	/// </summary>
	public virtual void InitList()
	{
		// The count is read again on each pass. The list is not cleared first, so a second call
		// appends the records again.
		for (int i = 0; i < Module1.GetPermanentDataCount(fTypeObject, 0L); i++)
		{
			HN_EditedObject item = HN_EditedObjectFactory.CreateInstance(fTypeObject, Module1.GetPermanentDataCode(fTypeObject, 0L, i), Module1.GetPermanentDataDescription(fTypeObject, 0L, i), m_pManager);
			// Records for which the factory returns null are skipped.
			if (item != null)
				Add(item);
		}
	}
	/// <summary>
	/// Gives the record of the source code the target code, in this list and in the kernel's
	/// store, where the links to it in the groups of that kind follow. An unknown code does
	/// nothing.
	/// </summary>
	public void Rename(string source, string target, CCS_pt_type type)
	{
		HN_EditedObject item;
		if (!_dictionary.TryGetValue(source, out item))
			return;
		// The entry moves to the new key before the kernel is told; an existing entry under target
		// is replaced in the dictionary, while the list keeps both objects.
		_dictionary.Remove(source);
		item.Code = target;
		_dictionary[target] = item;
		Module1.RenamePermanentData(source, target, type);
		GC.KeepAlive(this);
	}
	public virtual void Insert(int index, HN_EditedObject aItem)
	{
		// The dictionary entry is written before List.Insert, which accepts positions 0 through
		// Count.
		_dictionary[aItem.Code] = aItem;
		_list.Insert(index, aItem);
		GC.KeepAlive(this);
	}
	public virtual void Add(HN_EditedObject aItem)
	{
		_dictionary[aItem.Code] = aItem;
		_list.Add(aItem);
		GC.KeepAlive(this);
	}
	/// <summary>
	/// Keeps the list ordered by Code when callers always insert through here, using
	/// string.Compare, which is culture-sensitive. An equal Code goes after the existing equals.
	/// Example: codes A, C, E, G and new D. D is not below A and not at or above G, so the search
	/// starts with low 0 and high 3. Middle 1 gives C, so low becomes 1; middle 2 gives E, so high
	/// becomes 2. Then D is inserted at position 2.
	/// </summary>
	public virtual void AddSorted(HN_EditedObject aItem)
	{
		if (Count == 0)
		{
			Add(aItem);
		}
		else
		{
			int middle;
			HN_EditedObject current;
			int low = 0;
			int high = Count - 1;
			current = _list[0];
			if (string.Compare(aItem.Code, current.Code) < 0)
			{
				Insert(0, aItem);
			}
			else
			{
				current = _list[high];
				if (string.Compare(aItem.Code, current.Code) >= 0)
				{
					Add(aItem);
				}
				else
				{
					// With two entries the search is skipped, and the new object goes between them
					// at position 1.
					if (high > 1)
					{
						do
						{
							middle = (high + low) / 2;
							if (middle == low)
							{
								middle++;
							}
							current = _list[middle];
							if (string.Compare(aItem.Code, current.Code) >= 0)
							{
								low = middle;
							}
							else
							{
								if (string.Compare(aItem.Code, current.Code) >= 0)
								{
                                    high = high;
								}
								else
								{
                                    high = middle;
								}
							}
						}
						while ((high - low) > 1);
					}
					Insert(high, aItem);
				}
			}
		}
	}
	
	public virtual void RemoveAt(int i)
	{
		HN_EditedObject o = _list[i];
		_dictionary.Remove(o.Code);
		_list.RemoveAt(i);
		GC.KeepAlive(this);
	}
	/// <summary>
	/// Reorders _list only; the dictionary needs no change. List.Sort is not stable, so objects
	/// with equal codes may swap places.
	/// </summary>
	public virtual void Sort(IComparer<HN_EditedObject> aComparer)
	{
		_list.Sort(aComparer);
		GC.KeepAlive(this);
	}
	public void Sort()
    {
        // Orders by Code with string.Compare, the same order AddSorted keeps.
        IComparer<HN_EditedObject> aComparer = new H_ReverserClass_List();
        Sort(aComparer);
    }
	/// <summary>
	/// With false, only the containers are emptied and the objects are left to any other holder.
	/// With true, each non-null object is disposed first.
	/// </summary>
	public virtual void Clear([MarshalAs(UnmanagedType.U1)] bool bDeleteObject)
	{
		if (bDeleteObject)
		{
			int index = 0;
			if (0 < _list.Count)
			{
				do
				{
					if (_list[index] != null)
					{
						HN_EditedObject o = _list[index];
                        if (o != null)
                        {
                            ((IDisposable) o).Dispose();
                        }
					}
					index++;
				}
				while (index < _list.Count);
			}
		}
		_list.Clear();
		_dictionary.Clear();
		GC.KeepAlive(this);
	}
    /// <summary>
    /// Returns null for an unknown code. A null code makes TryGetValue throw ArgumentNullException.
    /// </summary>
    public HN_EditedObject op_Subscript(string sCode)
    {
        HN_EditedObject objectByIndex = null;
        _dictionary.TryGetValue(sCode, out objectByIndex);
        GC.KeepAlive(this);
        return objectByIndex;
    }
    /// <summary>
    /// Throws ArgumentOutOfRangeException outside 0 to Count - 1.
    /// </summary>
    public HN_EditedObject op_Subscript(int value)
    {
        HN_EditedObject objectByIndex = _list[value];
        GC.KeepAlive(this);
        return objectByIndex;
    }
    // The operator [] that the callers use, by code and by position.
    public HN_EditedObject this[string sCode] { get { return op_Subscript(sCode); } }
    public HN_EditedObject this[int value] { get { return op_Subscript(value); } }
    /// <summary>
    /// Enumerates _list directly; adding or removing during enumeration makes the enumerator throw
    /// InvalidOperationException.
    /// </summary>
    public virtual IEnumerator GetEnumerator()
	{
		IEnumerator enumerator = _list.GetEnumerator();
		GC.KeepAlive(this);
		return enumerator;
	}
    public int IndexOf(HN_EditedObject editedObject)
    {
		int iIndex = _list.IndexOf(editedObject);
		GC.KeepAlive(this);
		return iIndex;
    }
    /// <summary>
    /// Changing the kind affects later InitList calls only; objects already held stay.
    /// </summary>
    public CCS_pt_type TypeObject
	{
		get
		{
			return fTypeObject;
		}
		set
		{
			fTypeObject = value;
		}
	}
    public int Count
	{
		get
		{
			int count = _list.Count;
			GC.KeepAlive(this);
			return count;
		}
	}
    
    [HandleProcessCorruptedStateExceptionsAttribute]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseManaged();
		}
		else
		{
			ReleaseUnmanaged();
		}
	}
    /// <summary>
    /// Releases everything, and suppresses finalization since nothing is left for a finalizer.
    /// </summary>
    public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

public class H_ReverserClass_List : Comparer<HN_EditedObject>
{
    public override int Compare(HN_EditedObject x, HN_EditedObject y)
    {
        // string.Compare orders a null Code before any other string.
        int result = string.Compare(x.Code, y.Code);
        GC.KeepAlive(this);
        return result;
    }
	public H_ReverserClass_List()
    {
    }
}

public class TranslationDialog : Presentation.Winforms.Translation.ITranslationDialog
{
    public TranslationDialog()
        : base()
    {
    }
}

/// <summary>What a translation call looks up: here, a text by the text itself.</summary>
public enum TranslateTypes { Text }

public class HN_Translation : Presentation.Winforms.Translation.H_Translate, IDisposable
{
    public HN_Translation(string psLanguageText)
        : base(psLanguageText)
    {
    }

    /// <summary>
    /// Puts a text that the section translates by the text itself (a stored name such as the
    /// recycle bin's) into the box. The tables of this build are kept by id only, so the text is
    /// shown as it is stored.
    /// </summary>
    public void Translate(System.Windows.Forms.TextBox control, TranslateTypes type, string text)
    {
        control.Text = text;
    }

    // The forms release their translations when they are done with them; a translation holds
    // nothing that needs releasing.
    public void Dispose()
    {
    }
}

public class HN_GenericList : HN_List
{
	/// <summary>
	/// Builds the same list as HN_List.
	/// </summary>
	public HN_GenericList(CCS_pt_type value, HN_Manager aManager) : base(value, aManager)
	{
	}
	
	/// <summary>
	/// Private, so it hides rather than overrides the base's ReleaseManaged; each is reached only
	/// from its own class's Dispose.
	/// </summary>
	private void ReleaseManaged()
	{
		Clear(true);
	}
	
	private void ReleaseUnmanaged()
	{
	}
	
	[HandleProcessCorruptedStateExceptionsAttribute]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// The finally makes the base release run even if an object's Dispose throws. By then the
		// list is empty, so the base's Clear(true) disposes nothing a second time.
		if (disposing)
		{
			try
			{
				ReleaseManaged();
			}
			finally
			{
                base.Dispose(true);
			}
		}
		else
		{
			try
			{
				ReleaseUnmanaged();
			}
			finally
			{
	            base.Dispose(false);
			}
		}
	}
}

public unsafe partial class HN_VariableExpression : IDisposable
{
	/// <summary>
	/// The caller's expression, which this wrapper does not free.
	/// </summary>
	private H_VariableExpression* m_pSourceVarExpr;
	
	/// <summary>
	/// The private copy made in the constructor, owned here until Dispose frees it.
	/// </summary>
	private H_VariableExpression* m_pCopyVarExpr;
	
	/// <summary>
	/// Keep the wrapper alive and undisposed for as long as CopyVarExpr's pointer is in use.
	/// </summary>
	public HN_VariableExpression(H_VariableExpression* AVariableExpression)
	{
		m_pSourceVarExpr = AVariableExpression;
        m_pCopyVarExpr = NativeInterop.CopyVariableExpression(AVariableExpression);
		GC.KeepAlive(this);
	}
	// Frees the copy that the constructor made; the source belongs to its owner.
	private void ReleaseUnmanaged()
	{
		NativeHeap.Free(m_pCopyVarExpr);
		m_pCopyVarExpr = null;
	}
	public H_VariableExpression* SourceVarExpr()
	{
		return m_pSourceVarExpr;
	}
    public H_VariableExpression* CopyVarExpr()
	{
		return m_pCopyVarExpr;
	}
	[HandleProcessCorruptedStateExceptionsAttribute]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseUnmanaged();
		}
		else
		{
			ReleaseUnmanaged();
		}
	}
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

/// <summary>
/// Wraps the ImageList by reference, so later changes to the list show through.
/// </summary>
public class ImageListGetter
{
    private ImageList rImageList;
    public ImageListGetter(ImageList aImageList)
    {
        rImageList = aImageList;
    }
    public Image op_Subscript(int value)
    {
        // ImageList.Images throws ArgumentOutOfRangeException for an index outside the list.
        Image result = rImageList.Images[value];
        GC.KeepAlive(this);
        return result;
    }
    // The operator [] that the callers use.
    public Image this[int value] { get { return op_Subscript(value); } }
}

public class HN_IPA_Manager
{
	/// <summary>
	/// Gives the group lists their manager and the translations for the list data.
	/// </summary>
	private HN_Manager m_ParentManager;
	
	/// <summary>
	/// For each kind, the fields below hold the combo description, the articles, the group list,
	/// and the root and user groups found in it.
	/// </summary>
	private HN_CbxPermanentDataItem m_pIpaLengthArticleListData;
	
	private HN_List m_pIpaLengthArticles;
	
	private HN_GroupList m_pIpaLengthArticleGroupList;
	
	private HN_Group m_pIpaLengthArticleRootGroup;
	
	private HN_Group m_pIpaLengthArticleUserGroup;
	
	private HN_CbxPermanentDataItem m_pIpaPieceArticleListData;
	
	private HN_List m_pIpaPieceArticles;
	
	private HN_GroupList m_pIpaPieceArticleGroupList;
	
	private HN_Group m_pIpaPieceArticleRootGroup;
	
	private HN_Group m_pIpaPieceArticleUserGroup;
	
	/// <summary>
	/// The two list data items are built from the same parameters. The order of calls matters: each
	/// group list must be loaded before its article list, and the root and user groups are looked
	/// up in it.
	/// </summary>
	public HN_IPA_Manager(HN_Manager ParentManager, string aText, CCS_pt_type aId, int aIndexIcon, int aIndexLockedIcon, E_TYPE_EDIT aTypeEdit, string aPrefixSeparator, [MarshalAs(UnmanagedType.U1)] bool aInsertedMenu, string aMainGroupName, string aDefaultDescription)
	{
		m_ParentManager = ParentManager;
		m_pIpaLengthArticleListData = new HN_CbxPermanentDataItem(aText, aId, aIndexIcon, aTypeEdit, ",", true, aMainGroupName, aDefaultDescription);
		m_pIpaPieceArticleListData = new HN_CbxPermanentDataItem(aText, aId, aIndexIcon, aTypeEdit, ",", true, aMainGroupName, aDefaultDescription);
		PrepareLengthArticleLists();
		UpdateLengthArticleGroupList();
		UpdateLengthArticleList();
		PreparePieceArticleLists();
		UpdatePieceArticleGroupList();
		UpdatePieceArticleList();
	}
	
	public HN_IPA_Manager(HN_Manager ParentManager)
	{
        // A null parent leaves every field null; later calls on this manager then throw
        // NullReferenceException.
        if (ParentManager != null)
        {
            m_ParentManager = ParentManager;
            string lengthArticleText = "Length article";
            // The label comes from the translation table by the kind's number, with the English
            // text as default. With main group "La1", the root code is "ZENVORIA/La1" and the user
            // code "K/La1".
            m_pIpaLengthArticleListData = new HN_CbxPermanentDataItem(m_ParentManager.Translation.Get((int)CCS_pt_type.CCS_PT_PROFIL, lengthArticleText), CCS_pt_type.CCS_PT_PROFIL, 0x56, E_TYPE_EDIT.T_EDIT_COMBO_BOX, ",", true, "La1", lengthArticleText);
            string pieceArticleText = "Piece article";
            m_pIpaPieceArticleListData = new HN_CbxPermanentDataItem(m_ParentManager.Translation.Get((int)CCS_pt_type.CCS_PT_PIECE, pieceArticleText), CCS_pt_type.CCS_PT_PIECE, 0x58, E_TYPE_EDIT.T_EDIT_COMBO_BOX, ",", true, "Pa1", pieceArticleText);
            PrepareLengthArticleLists();
            UpdateLengthArticleGroupList();
            UpdateLengthArticleList();
            PreparePieceArticleLists();
            UpdatePieceArticleGroupList();
            UpdatePieceArticleList();
        }
	}
	
	/// <summary>
	/// Creates only missing groups, so a group already set is kept. Both placeholders get the root
	/// code; UpdateLengthArticleGroupList replaces them with the groups found in the list.
	/// </summary>
	public void PrepareLengthArticleLists()
	{
		string sPath;
		string mainGroupName = m_pIpaLengthArticleListData.MainGroupName;
		string defaultDescription = m_pIpaLengthArticleListData.MainGroupDefaultDescription;
		// The root group code is "ZENVORIA/" followed by the main group name; user groups use "K/" plus
		// the name.
		sPath = "ZENVORIA" + "/" + mainGroupName;
		if (m_pIpaLengthArticleRootGroup == null)
		{
            m_pIpaLengthArticleRootGroup = new HN_Group(sPath, defaultDescription, "", m_ParentManager);
		}
		if (m_pIpaLengthArticleUserGroup == null)
		{
            m_pIpaLengthArticleUserGroup = new HN_Group(sPath, defaultDescription, "", m_ParentManager);
		}
	}
	
	public void PreparePieceArticleLists()
	{
		string sPath;
		string mainGroupName = m_pIpaPieceArticleListData.MainGroupName;
		string defaultDescription = m_pIpaPieceArticleListData.MainGroupDefaultDescription;
		sPath = "ZENVORIA" + "/" + mainGroupName;
		if (m_pIpaPieceArticleRootGroup == null)
		{
			m_pIpaPieceArticleRootGroup = new HN_Group(sPath, defaultDescription, "", m_ParentManager);
		}
		if (m_pIpaPieceArticleUserGroup == null)
		{
			m_pIpaPieceArticleUserGroup = new HN_Group(sPath, defaultDescription, "", m_ParentManager);
		}
	}
	
	/// <summary>
	/// The group list must already be loaded. An unknown code leaves the field null, because
	/// HN_List's string lookup returns null.
	/// </summary>
	public void UpdateLengthArticleRootGroup(string sMainGroupCode)
	{
		HN_Group group = (HN_Group)((HN_List)m_pIpaLengthArticleGroupList).op_Subscript(sMainGroupCode);
		m_pIpaLengthArticleRootGroup = group;
		GC.KeepAlive(this);
	}
	
	/// <summary>
	/// Example: "La1" looks up "K/La1".
	/// </summary>
	public void UpdateLengthArticleUserGroup(string sMainGroupName)
	{
		HN_Group group;
		string sCode = "K/" + sMainGroupName;
		group = (HN_Group)((HN_List)m_pIpaLengthArticleGroupList).op_Subscript(sCode);
		m_pIpaLengthArticleUserGroup = group;
		GC.KeepAlive(this);
	}
	
	public void UpdatePieceArticleRootGroup(string sMainGroupCode)
	{
		HN_Group group = (HN_Group)((HN_List)m_pIpaPieceArticleGroupList).op_Subscript(sMainGroupCode);
		m_pIpaPieceArticleRootGroup = group;
		GC.KeepAlive(this);
	}
	
	public void UpdatePieceArticleUserGroup(string sMainGroupName)
	{
		HN_Group group;
		string sCode = "K/" + sMainGroupName;
		group = (HN_Group)((HN_List)m_pIpaPieceArticleGroupList).op_Subscript(sCode);
		m_pIpaPieceArticleUserGroup = group;
		GC.KeepAlive(this);
	}
	
	public HN_CbxPermanentDataItem LengthArticleListData()
	{
		return m_pIpaLengthArticleListData;
	}
	
	public HN_CbxPermanentDataItem PieceArticleListData()
	{
		return m_pIpaPieceArticleListData;
	}
	
	/// <summary>
	/// Returns null for an unknown code; UpdateLengthArticleList must have run.
	/// </summary>
	public HN_EditedObject LengthArticles(string childID)
	{
		HN_EditedObject result = m_pIpaLengthArticles.op_Subscript(childID);
		GC.KeepAlive(this);
		return result;
	}
	
	public HN_List LengthArticles()
	{
		return m_pIpaLengthArticles;
	}
	
	public HN_EditedObject PieceArticles(string childID)
	{
		HN_EditedObject pieceArticle = m_pIpaPieceArticles.op_Subscript(childID);
		GC.KeepAlive(this);
		return pieceArticle;
	}
	
	public HN_List PieceArticles()
	{
		return m_pIpaPieceArticles;
	}
	
	public HN_Group LengthArticleGroupList(string childID)
	{
		HN_Group group = (HN_Group)((HN_List)m_pIpaLengthArticleGroupList).op_Subscript(childID);
		GC.KeepAlive(this);
		return group;
	}
	
	public HN_GroupList LengthArticleGroupList()
	{
		return m_pIpaLengthArticleGroupList;
	}
	
	public HN_Group PieceArticleGroupList(string childID)
	{
		HN_Group group = (HN_Group)((HN_List)m_pIpaPieceArticleGroupList).op_Subscript(childID);
		GC.KeepAlive(this);
		return group;
	}
	
	public HN_GroupList PieceArticleGroupList()
	{
		return m_pIpaPieceArticleGroupList;
	}
	
	public HN_Group LengthArticleRootGroup()
	{
		return m_pIpaLengthArticleRootGroup;
	}
	
	public HN_Group PieceArticleUserGroup()
	{
		return m_pIpaPieceArticleUserGroup;
	}
	
	public HN_Group PieceArticleRootGroup()
	{
		return m_pIpaPieceArticleRootGroup;
	}
	
	public HN_Group LengthArticleUserGroup()
	{
		return m_pIpaLengthArticleUserGroup;
	}
	
	/// <summary>
	/// Disposing the old list disposes its objects through Clear(true), so any reference to an old
	/// article points at a disposed object. The new list has no manager, so the factory gets null.
	/// </summary>
	public void UpdateLengthArticleList()
	{
		if (m_pIpaLengthArticles != null)
		{
			m_pIpaLengthArticles.Dispose();
			m_pIpaLengthArticles = null;
		}
		HN_List newList = new HN_List(CCS_pt_type.CCS_PT_PROFIL, null);
		m_pIpaLengthArticles = newList;
		newList.InitList();
		GC.KeepAlive(this);
	}
	
	public void UpdatePieceArticleList()
	{
		if (m_pIpaPieceArticles != null)
		{
			m_pIpaPieceArticles.Dispose();
			m_pIpaPieceArticles = null;
		}
		HN_List newList = new HN_List(CCS_pt_type.CCS_PT_PIECE, null);
		m_pIpaPieceArticles = newList;
		newList.InitList();
		GC.KeepAlive(this);
	}
	
	/// <summary>
	/// The list is sorted before the root and user groups are looked up; either may end up null if
	/// its code is missing.
	/// </summary>
	public void UpdateLengthArticleGroupList()
	{
		HN_GroupList content = HN_GroupList.GetContent(m_ParentManager, CCS_pt_type.CCS_PT_PROFIL);
		m_pIpaLengthArticleGroupList = content;
		content.Sort();
		HN_CbxPermanentDataItem aLengthArticleListData;
		string sMainGroupCode;
		HN_CbxPermanentDataItem item = m_pIpaLengthArticleListData;
		sMainGroupCode = "ZENVORIA" + "/" + item.MainGroupName;
		UpdateLengthArticleRootGroup(sMainGroupCode);
		aLengthArticleListData = m_pIpaLengthArticleListData;
		UpdateLengthArticleUserGroup(aLengthArticleListData.MainGroupName);
		GC.KeepAlive(this);
	}
	
	/// <summary>
	/// Same steps as the length-article group list, for CCS_PT_PIECE.
	/// </summary>
	public void UpdatePieceArticleGroupList()
	{
		HN_GroupList content = HN_GroupList.GetContent(m_ParentManager, CCS_pt_type.CCS_PT_PIECE);
		m_pIpaPieceArticleGroupList = content;
		content.Sort();
		HN_CbxPermanentDataItem aPieceArticleListData;
		string sMainGroupCode;
		HN_CbxPermanentDataItem item = m_pIpaPieceArticleListData;
		sMainGroupCode = "ZENVORIA" + "/" + item.MainGroupName;
		UpdatePieceArticleRootGroup(sMainGroupCode);
		aPieceArticleListData = m_pIpaPieceArticleListData;
		UpdatePieceArticleUserGroup(aPieceArticleListData.MainGroupName);
		GC.KeepAlive(this);
	}
}

public class HN_CopyPaster
{
	private HN_Manager m_manager;
	
    /// <summary>
    /// Maps each source parent group to the objects taken from it. Copy and Cut store the caller's
    /// dictionary itself, so Reset, Paste and the duplication change that instance.
    /// </summary>
    private Dictionary<HN_Group, List<HN_EditedObject>> m_objectsToCopyWithParents;
    
	private COPY_PASTER_OPERATION m_operation;
	
	public bool CanPaste
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			// An entry whose object list is empty still counts.
			bool canPaste = (m_operation != COPY_PASTER_OPERATION.NONE) && (m_objectsToCopyWithParents.Count > 0);
			GC.KeepAlive(this);
			return canPaste;
		}
	}
	
	public bool CanNewFromCopy
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
            // A cut qualifies only when the buffer resolves to phases or job items; a copy of any
            // kind qualifies.
            return ((m_operation == COPY_PASTER_OPERATION.COPY) && (m_objectsToCopyWithParents.Count > 0)) || (((m_operation == COPY_PASTER_OPERATION.CUT) && (m_objectsToCopyWithParents.Count > 0)) && ((CopiedItemsType == CCS_pt_type.CCS_PT_PHASE) || (CopiedItemsType == CCS_pt_type.CCS_PT_JOB_ITEM)));
		}
	}
    public Dictionary<HN_Group, List<HN_EditedObject>> ObjectsToCopyWithParents
	{
		get
		{
            return m_objectsToCopyWithParents;
		}
	}
	
	public COPY_PASTER_OPERATION CurrentOperation
	{
		get
		{
			return m_operation;
		}
	}
	
	/// <summary>
	/// Decided by the first flattened object. A technical group gives its group kind; a job item
	/// gives PHASE if any phase follows in the list, else JOB_ITEM. Example: [item, phase, item]
	/// gives PHASE. An empty buffer gives CCS_PT_NONE.
	/// </summary>
	public CCS_pt_type CopiedItemsType
	{
		get
		{
            List<HN_EditedObject> list = GetObjectsToCopyAsFlatList();
			if (list.Count == 0)
			{
				GC.KeepAlive(this);
				return CCS_pt_type.CCS_PT_NONE;
			}
			if (list[0].TypeObject == CCS_pt_type.CCS_PT_TECHNICAL_GROUP)
			{
				CCS_pt_type hP_GroupType = ((HN_Group)list[0]).GetHP_GroupType0();
				GC.KeepAlive(this);
				return hP_GroupType;
			}
            if (list[0].TypeObject == CCS_pt_type.CCS_PT_JOB_ITEM)
			{
                foreach (HN_EditedObject item in list)
				{
                    if (item.TypeObject == CCS_pt_type.CCS_PT_PHASE)
					{
						GC.KeepAlive(this);
                        return CCS_pt_type.CCS_PT_PHASE;
					}
				}
                return CCS_pt_type.CCS_PT_JOB_ITEM;
			}
			CCS_pt_type typeObject = list[0].TypeObject;
			GC.KeepAlive(this);
			return typeObject;
		}
	}
	
    /// <summary>
    /// Concatenates each group's objects in the dictionary's enumeration order.
    /// </summary>
    private List<HN_EditedObject> GetObjectsToCopyAsFlatList()
	{
        List<HN_EditedObject> objectsToCopyAsFlatList = new List<HN_EditedObject>();
        foreach (KeyValuePair<HN_Group, List<HN_EditedObject>> current in m_objectsToCopyWithParents)
		{
            objectsToCopyAsFlatList.AddRange(current.Value);
		}
		GC.KeepAlive(this);
		return objectsToCopyAsFlatList;
	}
	
	/// <summary>
	/// Replaces each job item and phase in place with a fresh copy, so the buffer no longer shares
	/// objects with the document. After a phase copy, copies of its items are inserted right behind
	/// it and skipped. Example: [P with 2 items, X] becomes [P', a', b', X]; i goes 0, then 2, then
	/// 3, reaching X.
	/// </summary>
	private void DuplicatePhaseAndJobItems()
	{
		int i;
		HN_EditedObject current;
		HN_Phase phaseWithItemsOld;
		HN_Phase phaseWithItemsNew;
		HN_Item jobItemOld;
		HN_Item jobItemNew, myJobItem;
		int j;
        foreach (KeyValuePair<HN_Group, List<HN_EditedObject>> kvp in this.m_objectsToCopyWithParents)
		{
            for (i = 0; i < kvp.Value.Count; i++)
            {
                current = kvp.Value[i];
                if (current.TypeObject == CCS_pt_type.CCS_PT_JOB_ITEM)
                {
                    jobItemOld = (HN_Item)current;
                    jobItemNew = (HN_Item)HN_EditedObjectFactory.CreateInstance(current.TypeObject, this.m_manager);
                    jobItemNew.JobParent = jobItemOld.JobParent;
                    jobItemNew.CopyFrom(jobItemOld, false);
                    // Remplacer par sa copie
                    kvp.Value.RemoveAt(i);
                    kvp.Value.Insert(i, jobItemNew);
                }
                else if (current.TypeObject == CCS_pt_type.CCS_PT_PHASE)
                {
                    phaseWithItemsOld = (HN_Phase)current;
                    phaseWithItemsNew = (HN_Phase)HN_EditedObjectFactory.CreateInstance(current.TypeObject, this.m_manager);
                    phaseWithItemsNew.JobParent = phaseWithItemsOld.JobParent;
                    phaseWithItemsNew.CopyFrom(phaseWithItemsOld);
                    // Remplacer par sa copie
                    kvp.Value.RemoveAt(i);
                    kvp.Value.Insert(i, phaseWithItemsNew);
                    // Recréer les composants de la phase
                    for (j = 0; j < phaseWithItemsOld.Count; j++)
                    {
                        jobItemOld = phaseWithItemsOld[j];
                        myJobItem = (HN_Item)HN_EditedObjectFactory.CreateInstance(jobItemOld.TypeObject, this.m_manager);
                        myJobItem.JobParent = phaseWithItemsOld.JobParent;
                        myJobItem.CopyFrom(jobItemOld, false);
                        // The copies point at the new phase, which lets NewFromCopy find a phase's
                        // items by comparing Phase with that phase.
                        myJobItem.Phase = phaseWithItemsNew;
                        // Insérer après la phase
                        kvp.Value.Insert(j + i + 1, myJobItem);
                    }
                    i += phaseWithItemsOld.Count;
                }
            }
		}
		GC.KeepAlive(this);
	}

	public HN_CopyPaster(HN_Manager manager)
	{
		m_manager = manager;
        m_objectsToCopyWithParents = new Dictionary<HN_Group, List<HN_EditedObject>>();
		m_operation = COPY_PASTER_OPERATION.NONE;
	}
	
	/// <summary>
	/// Only a pending cut had its source nodes marked, so only a cut unmarks them. The clear hits
	/// the stored dictionary, which may be the caller's.
	/// </summary>
	public void Reset()
	{
		if (m_operation == COPY_PASTER_OPERATION.CUT)
		{
			m_manager.UnStrikeNodes();
		}
        m_objectsToCopyWithParents.Clear();
		m_operation = COPY_PASTER_OPERATION.NONE;
	}
	
	/// <summary>
	/// Leaves a pending copy in place.
	/// </summary>
	public void ResetCut()
	{
		if (m_operation == COPY_PASTER_OPERATION.CUT)
		{
			Reset();
		}
	}
	
	/// <summary>
	/// Also drops any entry left empty or keyed by the object itself. Keys are gathered first,
	/// because removing from a dictionary while enumerating it throws InvalidOperationException.
	/// </summary>
	public void RemoveObjectFromCopiedObjects(HN_EditedObject @object)
	{
        List<HN_Group> kvpToRemove = new List<HN_Group>();
		HN_Group kvp;
        foreach (KeyValuePair<HN_Group, List<HN_EditedObject>> current in m_objectsToCopyWithParents)
		{
            current.Value.Remove(@object);
            if ((current.Value.Count == 0) || (current.Key == @object))
			{
                kvpToRemove.Add(current.Key);
			}
		}
        foreach (HN_Group kvp_loopVariable in kvpToRemove)
		{
			kvp = kvp_loopVariable;
            this.m_objectsToCopyWithParents.Remove(kvp);
		}
		GC.KeepAlive(this);
	}
	
	/// <summary>
	/// Only entries whose key group has a null or empty Code are kept.
	/// </summary>
	public void RemoveAllGroupsFromCopiedObjects()
	{
        List<HN_Group> kvpToRemove = new List<HN_Group>();
		HN_Group kvp;
        foreach (KeyValuePair<HN_Group, List<HN_EditedObject>> current in this.m_objectsToCopyWithParents)
		{
			if (!string.IsNullOrEmpty(current.Key.Code))
			{
                current.Value.Clear();
                kvpToRemove.Add(current.Key);
			}
		}
        foreach (HN_Group kvp_loopVariable in kvpToRemove)
		{
			kvp = kvp_loopVariable;
            this.m_objectsToCopyWithParents.Remove(kvp);
		}
		GC.KeepAlive(this);
	}

	public void Copy(Dictionary<HN_Group, List<HN_EditedObject>> itemsWithParents)
	{
		// Reset first unmarks a pending cut, then the duplication makes the buffer independent of
		// later edits to the originals.
		Reset();
		m_operation = COPY_PASTER_OPERATION.COPY;
        m_objectsToCopyWithParents = itemsWithParents;
		DuplicatePhaseAndJobItems();
	}

	/// <summary>
	/// Keeps the originals, since they are moved rather than copied when pasted.
	/// </summary>
	public void Cut(Dictionary<HN_Group, List<HN_EditedObject>> itemsWithParents)
	{
		Reset();
		m_operation = COPY_PASTER_OPERATION.CUT;
		m_objectsToCopyWithParents = itemsWithParents;
	}

	public List<HN_EditedObject> Paste(HN_EditedObject group, int index)
	{
        List<HN_EditedObject> movedItems = new List<HN_EditedObject>();
		// group must be an HN_Group, or the cast throws InvalidCastException.
		HN_Group destGroup = (HN_Group)group;
		if (m_operation == COPY_PASTER_OPERATION.CUT)
		{
            foreach (KeyValuePair<HN_Group, List<HN_EditedObject>> current in m_objectsToCopyWithParents)
			{
                movedItems.AddRange(HN_DataController.Move(current.Value, current.Key, destGroup, index, false));
			}
			// A cut is pasted once; the cleared buffer then turns CanPaste false. A copy stays, so
			// each paste links the same duplicated objects again.
			m_objectsToCopyWithParents.Clear();
		}
		else
		{
			movedItems.AddRange(HN_DataController.CreateLink(GetObjectsToCopyAsFlatList(), destGroup, index));
		}
		GC.KeepAlive(this);
		return movedItems;
	}
	/// <summary>
	/// A cut moves the buffered objects into the job or phase and returns them. A copy creates new
	/// objects. insertIndex grows by one per top-level object, and a phase with its items takes one
	/// slot. Example: index 3 and [P', a', b', X] give the new phase at 3 holding its items at 0
	/// and 1, and X at 4.
	/// </summary>
	public unsafe List<HN_EditedObject> NewFromCopy(HN_Job parentJob, HN_Phase destPhase, int index)
	{
        List<HN_EditedObject> newFromCopy = new List<HN_EditedObject>();
		HN_Item item;
		int i, j;
		HN_Item oldPhaseItem;
		if (m_operation == COPY_PASTER_OPERATION.CUT)
		{
            newFromCopy = GetObjectsToCopyAsFlatList();
            HN_DataController.Move(newFromCopy, parentJob, destPhase, index);
		}
		else //COPY
		{
            List<HN_EditedObject> objectsToCopyAsFlatList = GetObjectsToCopyAsFlatList();
            int insertIndex = index;
            for (i = 0; i < objectsToCopyAsFlatList.Count; i++)
            {
                HN_EditedObject editedObject = objectsToCopyAsFlatList[i];
                if (editedObject.TypeObject == CCS_pt_type.CCS_PT_JOB_ITEM)
                {
                    item = (HN_Item)HN_EditedObjectFactory.CreateInstance(editedObject.TypeObject, this.m_manager);
                    item.JobParent = parentJob;
                    item.CopyFrom((HN_Item)editedObject, false);
                    // The number is set before the item is appended and written back.
                    item.ItemNumber = parentJob.JobItemList.GetMaxJobItemNumber();
                    NativeInterop.GetTargetFromUsedColumns(item.JobItem);
                    if (destPhase != null)
                    {
                        destPhase.Append(item, insertIndex);
                    }
                    else
                    {
                        parentJob.Append(item, insertIndex);
                    }
                    item.WritePropertyToCCSObject();
                    newFromCopy.Add(item);
                }
                else if (editedObject.TypeObject == CCS_pt_type.CCS_PT_PHASE)
                {
                    HN_Phase phaseOld = (HN_Phase)editedObject;
                    HN_Phase phaseNew = (HN_Phase)HN_EditedObjectFactory.CreateInstance(editedObject.TypeObject, this.m_manager);
                    phaseNew.JobParent = parentJob;
                    phaseNew.CopyFrom(phaseOld);
                    // Phases always go into the job at insertIndex, even when destPhase is given.
                    parentJob.Append(phaseNew, insertIndex);
                    newFromCopy.Add(phaseNew);
                    j = 0;
                    if ((i + 1) < objectsToCopyAsFlatList.Count)
                    {
                        for (int k = i + 1; k < objectsToCopyAsFlatList.Count; k++)
                        {
                            HN_EditedObject aItem = objectsToCopyAsFlatList[k];
                            if (aItem.TypeObject != CCS_pt_type.CCS_PT_JOB_ITEM)
                            {
                                // The phase's items end at the first object that is not a job item
                                // of this phase; i moves past the ones taken.
                                break;
                            }
                            oldPhaseItem = (HN_Item)aItem;
                            if (oldPhaseItem.Phase != phaseOld)
                            {
                                break;
                            }
                            HN_Item newPhaseItem = (HN_Item)HN_EditedObjectFactory.CreateInstance(oldPhaseItem.TypeObject, this.m_manager);
                            newPhaseItem.JobParent = parentJob;
                            newPhaseItem.CopyFrom(oldPhaseItem, false);
                            newPhaseItem.ItemNumber = parentJob.JobItemList.GetMaxJobItemNumber();
                            NativeInterop.GetTargetFromUsedColumns(newPhaseItem.JobItem);
                            phaseNew.Append(newPhaseItem, j);
                            newPhaseItem.WritePropertyToCCSObject();
                            newFromCopy.Add(newPhaseItem);
                            i++;
                            j++;
                        }
                    }
                }
                insertIndex++;
            }
		}
		GC.KeepAlive(this);
		return newFromCopy;
	}
	public List<HN_EditedObject> NewFromCopy(HN_Phase parentPhase, int index)
	{
        // The phase's own job receives the new objects.
        List<HN_EditedObject> list = NewFromCopy(parentPhase.JobParent, parentPhase, index);
		GC.KeepAlive(this);
		return list;
	}
	public List<HN_EditedObject> NewFromCopy(HN_Job parentJob, int index)
	{
        // With no phase, the objects go straight into the job.
        return NewFromCopy(parentJob, null, index);
	}
}
