using System;
using System.Collections.Generic;
using Kernel.dotnet.Translation;

unsafe public class HN_SelectItem : IDisposable
{

  /* Member Variablen */
  private Int32              m_ID;              // ID des Eintrags
  private string             m_Descr;           // Beschreibung des Eintrags
  /// <summary>
  /// This is allocated lazily by GetDbId and freed by ReleaseDbId. It stays null until the first
  /// call, so items that never need it hold no native memory.
  /// </summary>
  private H_DbId*            m_DbId;

  public HN_SelectItem(Int32 AID,string ADescr)
  {
   m_ID=AID;
   m_Descr=ADescr;
   m_DbId=null;
  }

 public HN_SelectItem()
 {
  m_ID=-1;
  m_Descr="";
  m_DbId=null;
 }
 ~HN_SelectItem()
 {
  DisposeManaged();
 }
 private void DisposeManaged()
 {
  ReleaseDbId();
 }
 private void ReleaseDbId()
 {
    H_DbId* pO=m_DbId;
    if(pO!=null)
    {
     // The size passed here must match the 64 bytes allocated in GetDbId. Setting the field to
     // null afterwards makes a second release a no-op, so Dispose followed by the finalizer cannot
     // free the block twice.
     Module1.delete((void*)pO,64ul);
     m_DbId=null;
   }
 }
 public void Init(Int32 AID,string ADescr)
 {
  m_ID=AID;
  m_Descr=ADescr;
 }
 public virtual bool IsID(string ID)
 {
  bool retBool=false;
  retBool=((m_ID.ToString()==ID) ? true : false);
  GC.KeepAlive(this);
  return retBool;
 }
 public override string ToString()
 {
  return m_Descr; //return Instance of String for Combo-Box
 }
 public static bool operator==(HN_SelectItem item1,HN_SelectItem item2)
 {
  // Two nulls are equal, a null and an item are not. Equality uses only the ID, so items with
  // different texts but the same ID are equal.
  bool retBool=item1==(object)item2;
  if(((object)item1!=null) && ((object)item2!=null))
   retBool=(item1.m_ID==item2.m_ID)?true:false;
  return retBool;
 }
 public static bool operator!=(HN_SelectItem item1,HN_SelectItem item2)
 {
  return !(item1==item2);
 }
 public H_DbId* GetDbId()
 {
  if(m_DbId==null)
  {
   H_DbId* pMem=(H_DbId*)Module1.@new(64ul);
   H_DbId* pDbId;
   bool constructed=false;
   try
   {
    if(pMem!=null)
     pDbId=Module1.kpn(pMem);
    else
     pDbId=null;
    constructed=true;
   }
   finally
   {
    // If kpn throws, constructed stays false and the raw block is freed here instead of leaking.
    // On success, ownership passes to m_DbId.
    if(!constructed)
     Module1.delete((void*)pMem,64ul);
   }
   // When allocation returns null, m_DbId stays null, and the next call will try to allocate
   // again.
   m_DbId=pDbId;
  }
  GC.KeepAlive(this);
  return m_DbId;
 }
 public HN_SelectItem This{get {return this;}}
 public string DisplayString{get {return ToString();}}
 public string Description{get {return m_Descr;} set {m_Descr=value;}}
 public Int32 ID{get {return m_ID;} set {m_ID=value;}}
 /* Dispose Pattern */
 protected virtual void Dispose(bool disposing)  
 {  
   // Both branches end in ReleaseDbId, so the native block is freed whether this is called from
   // Dispose or from the finalizer.
   if(disposing==true)
   {
    /* managed ressources */
    DisposeManaged();	//Objekte des SelectItems
   }
   else
   {
  	/* unmanaged ressources */
  	ReleaseDbId();
   }
 }   
 public void Dispose()  
 {  
  Dispose(true); 				//Ein Dispose Aufruf zur Beseitigung der .NET-Ressourcen
  GC.SuppressFinalize(this);			//Hindert GarbageCollection daran, den Finalizer aufzurufen
  GC.KeepAlive(this);
 }
}
public class HN_SelectCalcVar : HN_SelectItem
{
 private string m_AlphaCode;
 public HN_SelectCalcVar(string AlphaCode,string ADescr)
     :base(-1, ADescr)
 {
   m_AlphaCode = AlphaCode;
 }
 public HN_SelectCalcVar()
 {
 }
 /// <summary>
 /// Matching here is on the alpha code, not the numeric ID. Every item built with the two-argument
 /// constructor has ID -1.
 /// </summary>
 public override bool IsID(string ID)
 {
   bool retBool = false;
   retBool = (m_AlphaCode == ID) ? true : false;
   GC.KeepAlive(this);
   return retBool;
 }
 public override string ToString()
 {
   /* Hier wird im Dropdown Control dargestellt */
   string retValStr = "", strSpace;
   strSpace = ", ";
   // For example, code "A1" and description "Net" are displayed as "A1, Net".
   retValStr = m_AlphaCode + strSpace + Description;
   GC.KeepAlive(this);
   return retValStr;
 }
 public static bool operator==(HN_SelectCalcVar item1, HN_SelectCalcVar item2)
 {
   bool retBool = false;
   if (((object)item1 != null) && ((object)item2 != null))
   {
     // As with the base operator, null operands are never equal. Two items match only if their
     // alpha codes are equal, whatever their descriptions.
     string s = item2.m_AlphaCode;
     retBool = (item1.m_AlphaCode == s) ? true : false;
   }
   return retBool;
 }
 public static bool operator!=(HN_SelectCalcVar item1, HN_SelectCalcVar item2)
 {
   return !(item1 == item2);
 }
 // this property and the AlphaDiscount are equal
 public string AlphaCode { get { return m_AlphaCode; } set { m_AlphaCode = value; } }
 public string AlphaDiscount{get { return m_AlphaCode; } set { m_AlphaCode = value; }}
}

public class HN_SelectItemList : List<HN_SelectItem>, IDisposable  //List of Select_Item
{
	public HN_SelectItemList()
	{
	}
 ~HN_SelectItemList()
 {
  DisposeItems();
 }
 private void DisposeItems()
 {
  // This calls the new Clear below, which disposes every item before emptying the list.
  Clear();
  ReleaseUnmanaged();
 }
 private void ReleaseUnmanaged()
 {
 }
/*
 0 R2018
11 R2013
10 R2010
 9 R2007
 8 R2004
 1 R2000
*/
 public void PopulateWithDwgVersions()
 {
  // Entries are added newest first, and the numbers do not follow release order. Code that stores
  // or compares versions must use the ID, not the list position.
  Add(new HN_SelectItem(0, "R2018"));
  Add(new HN_SelectItem(11, "R2013"));
  Add(new HN_SelectItem(10, "R2010"));
  Add(new HN_SelectItem(9, "R2007"));
  Add(new HN_SelectItem(8, "R2004"));
  Add(new HN_SelectItem(1, "R2000"));
 }
 public void PopulateWithDxfTextMode()
 {
  HN_Translation transl = new HN_Translation("XFORMATE");
  Add(new HN_SelectItem(0, transl.Get(1, "OEM")));
  Add(new HN_SelectItem(1, transl.Get(2, "ANSI")));
  if (transl is IDisposable)
   ((IDisposable)transl).Dispose();
 }
 /// The entries of the choice table that the id names, each with its number and its text; with
 /// bWithMinusItem a "-" entry (id -1) comes first.
 public unsafe void PopulateWithChoice(HN_DbId ADI, bool bWithMinusItem)
 {
  if (bWithMinusItem)
   Add(new HN_SelectItem(-1, "-"));
  int count = Module1.GetChoiceCount(ADI.Code);
  for (int i = 0; i < count; i++)
   Add(new HN_SelectItem(Module1.GetChoiceNumber(ADI.Code, i), Module1.GetChoiceText(ADI.Code, i)));
 }
 /// The entries of the choice table that the id names, shown by their alphanumeric codes.
 public unsafe void PopulateWithChoiceAlphaCode(HN_DbId ADI)
 {
  int count = Module1.GetChoiceCount(ADI.Code);
  for (int i = 0; i < count; i++)
   Add(new HN_SelectItem(Module1.GetChoiceNumber(ADI.Code, i), Module1.GetChoiceAlphaCode(ADI.Code, i)));
 }
 /// The prefixes of the partners (customers, suppliers, ...), numbered in the kernel's order;
 /// with bWithMinusItem a "-" entry (id -1) comes first.
 public unsafe void PopulateWithPartnerPrefix(bool bWithMinusItem)
 {
  if (bWithMinusItem)
   Add(new HN_SelectItem(-1, "-"));
  int count = Module1.GetPartnerPrefixCount();
  for (int i = 0; i < count; i++)
   Add(new HN_SelectItem(i, Module1.GetPartnerPrefix(i)));
 }
 /// The prefixes of the fabricators that a specificity can name; with bWithMinusItem a "-" entry
 /// (id -1) comes first.
 public unsafe void PopulateWithFabricatorPrefixForSpecificity(bool bWithMinusItem)
 {
  if (bWithMinusItem)
   Add(new HN_SelectItem(-1, "-"));
  int count = Module1.GetFabricatorCount();
  for (int i = 0; i < count; i++)
   Add(new HN_SelectItem(i, new string(Module1.GetFabricatorPrefix(i))));
 }
 /// The currencies that the kernel knows, each with its id and its code.
 public unsafe void PopulateWithCurrencies()
 {
  int count = Module1.GetCurrencyCount();
  for (int i = 0; i < count; i++)
   Add(new HN_SelectItem(Module1.GetCurrencyId(i), Module1.GetCurrencyCode(i)));
 }
 public void AddLanguageText(string text,int iIndex)
 {
  Add(new HN_SelectItem(iIndex, text));
 }
 public bool ContainsID(string ID)
 {
  foreach(HN_SelectItem item in this)
   if(item.IsID(ID))
    return true;
  return false;
 }
 public virtual void SortList()
 {
 /* HN_Comparer: vordefinierter .Net-IComparer me. Derjenige Eintrag verglichen wird, der am kleinsten ist.*/
  Sort(new HN_Comparer_SelectItemList());
 }
 public string TextByIndex(int aIndex)
 {
  /* Abfrage nach dem Text(Description) */
  string retValStr = "";
  // An index outside 0..Count-1 returns an empty string instead of throwing. IDByIndex returns 0
  // in the same case, which cannot be told apart from a real ID of 0.
  if ((aIndex <= (Count - 1)) && (aIndex>=0))
  {
   retValStr = this[aIndex].Description;
   GC.KeepAlive(this);
  }
  return retValStr;
 }
 public int IDByIndex(int aIndex)
 {
  /* Abfrage nach der ID eines Eintrags (Nummer im Text Verzeichnis)*/
  int retValInt = 0;
  if ((aIndex <= (Count - 1)) && (aIndex >= 0))
  {
   retValInt = this[aIndex].ID;
   GC.KeepAlive(this);
  }
  return retValInt;
 }
 public string TextByID(int aID)
 {
  /* Abfrage nach dem Text(Description) */
  foreach (HN_SelectItem item in this)
   if (item.ID == aID)
   {
    string retValStr = item.Description;
    GC.KeepAlive(this);
    return retValStr;
   }
  return "";
 }
  public int IDByText(string aText)
 {
  /* Abfrage nach der ID eines Eintrags (Nummer im Text Verzeichnis)*/

  foreach (HN_SelectItem item in this)
   if (item.Description == aText)
   {
    int retValInt = item.ID;
    GC.KeepAlive(this);
    return retValInt;
   }
  // -1 is the "not found" value, but it is also the ID of default-constructed items and of
  // HN_SelectCalcVar items.
  return -1;
 }
 public string PrefixByID(int aID)
 {
  /* Abfrage nach dem Text(Description) */
  foreach(HN_SelectItem item in this)
   if(item.ID==aID)
   {
    string retValStr=item.Description;
    GC.KeepAlive(this);
    return retValStr;
   }
  return "";
 }
 public int IndexByID(int aId)  //Text
 {
  /* ID, weitergeben und in Loop den Index erfahren*/
  for (int i = 0; i < Count; i++)
    if (this[i].ID == aId)
      return i;
  return -1;
 }
 /// <summary>
 /// Declared with new, not override, so a call through a List&lt;HN_SelectItem&gt; reference skips
 /// the disposal and leaves the items' native blocks to their finalizers.
 /// </summary>
 public new void Clear()
 {
  /* Hier wird der Dispose-Pattern bei den einzelnen .NET Elementen aufgerufen/triggert...*/
  for (int i=0;i<Count;i++)
  {
   HN_SelectItem item;
   item=this[i];
   if((object)item!=null)
    ((IDisposable)item).Dispose();
  }
  base.Clear();
 }
 
 // property: get item by ID string
 [System.Runtime.CompilerServices.IndexerName("ItemByID")]
 public HN_SelectItem this[string str]
 {
   get
   {
     /* foreach Statement durch Item im SelectItem Object...wenn von der Liste Gefunden dann Item, ansonsten null Wert.*/
     for (int i = 0; i < Count; i++)
       if (this[i].IsID(str))
         return this[i];
     return null;
   }
 }
 /* Dispose Pattern */
 protected virtual void Dispose(bool Adisposing)  
 {  
   if(Adisposing==true)
   {
    /* managed ressources */
    DisposeItems();
   }
   else
   {
  	/* unmanaged ressources */
  	ReleaseUnmanaged();
   }
 }   
 public void Dispose()  
 {  
  Dispose(true);
  GC.SuppressFinalize(this); 
 }
}
public class HN_Comparer_SelectItemList : IComparer<HN_SelectItem>
{
 public virtual int Compare(HN_SelectItem x,HN_SelectItem y)
 {
  /* Vergleich der Descriptions in selbst definiertem Object */
  int retInt=0;
  retInt=string.Compare(x.Description, y.Description);
  GC.KeepAlive(this);
  return retInt;
 }
}
[System.Reflection.DefaultMemberAttribute("Item")]
public class HN_SelectCalcVarList : HN_SelectItemList
{
 public override void SortList() {
   /* HN_Comparer: vordefinierter .Net-IComparer me. Derjenige Eintrag verglichen wird, der am kleinsten ist.*/
   Sort(new HN_Comparer_SelectCalcVarList());
 }
}
public class HN_Comparer_SelectCalcVarList : IComparer<HN_SelectItem>
{
 public virtual int Compare(HN_SelectItem x, HN_SelectItem y)
 {
  int retInt = 0;
  // Every item must be an HN_SelectCalcVar, otherwise the cast throws. Items are ordered by alpha
  // code, not by display text.
  retInt = string.Compare(((HN_SelectCalcVar)x).AlphaCode,((HN_SelectCalcVar)y).AlphaCode);
  GC.KeepAlive(this);
  return retInt;
 }
}
