/*
 * Wraps a pointer to an H_CalculationItem and reads or writes its name and digit count through
 * that pointer. The pointer is set by the pointer constructor, Init or the CalcItem setter, and
 * the parameterless constructor leaves it null. CalcVar turns the item's name into a key and looks
 * it up in CalcVarList, so that list must be assigned first. Each pointer access is guarded by a
 * null check, and a default is used when no item is attached.
 */
using System;
using System.Runtime.InteropServices;

namespace cscc
{
    /// <summary>
    /// 計算項目クラス
    /// </summary>
    public class HN_CalculationItem : IDisposable
    {
        HN_SelectItemList calcVarList;
        /// <summary>
        /// Dispose does not free this pointer; it is only read and written through while set.
        /// </summary>
        private unsafe H_CalculationItem* m_pCalcItem;
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public unsafe HN_CalculationItem(H_CalculationItem* ACalcItem)
        {
            m_pCalcItem = ACalcItem;
        }
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HN_CalculationItem()
        {
            unsafe{
            m_pCalcItem = null;
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public unsafe void Init(H_CalculationItem* ACalcItem)
        {
            m_pCalcItem = ACalcItem;
        }
        
        //プロパティ-----------------------------       
        /// <summary>
        /// 計算項目
        /// </summary>
        public unsafe H_CalculationItem* CalcItem
        {
            get
            {
                return m_pCalcItem;
            }
            set
            {
                m_pCalcItem = value;
            }
        }

        /// <summary>
        /// 計算項目リスト
        /// </summary>
        public HN_SelectItemList CalcVarList
        {
            get
            {
                return calcVarList;
            }
            set
            {
                calcVarList = value;
            }
        }

        /// <summary>
        /// 計算変数
        /// </summary>
        public HN_SelectItem CalcVar
        {
            get
            {
            unsafe{
                // When no item is attached, en keeps what StringDeclare(80) returned, and that
                // value becomes the lookup key.
                string en = ComUtil.StringDeclare(80);
                if(m_pCalcItem!= null){
                    // Converts the item's sName into en, which then indexes calcVarList.
                    H_WindString.ToString(*m_pCalcItem->sName, out en);
                }
                // Returns null when no list is assigned or the conversion left en null.
                if(calcVarList!= null &&  en != null){
                return this.calcVarList[en];
                }
                return null;
                }
            }
        }

        /// <summary>
        /// 小数点以下桁数
        /// </summary>
        public int Digit
        {
            get
            {
            unsafe{
                if(m_pCalcItem!= null){
                    return *m_pCalcItem->iDigit;
                }
                
                // Default of 2 decimal places when no item is attached.
                return 2;
                }
            }
            set
            {
            unsafe{
                // Without an item the assigned value is dropped, so the getter keeps returning 2.
                if(m_pCalcItem!= null){
                    *m_pCalcItem->iDigit = value;
                }
                }
            }
        }

        /// <summary>
        /// リソース解放
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        /// <summary>
        /// リソース解放
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Tells the GC that no finalization is needed once disposed, following the standard
            // dispose pattern.
            GC.SuppressFinalize(this);
        }
    }
}
