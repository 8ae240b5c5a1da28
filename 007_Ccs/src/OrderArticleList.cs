/*
 * Holds HN_OrderArticle items in a list: push_back appends, the indexer reads or replaces by
 * position, and ArticleCount reports the size.
 */
using System;
using System.Collections.Generic;

public class OrderArticleList : IDisposable
{
	/// <summary>
	/// An index below zero, or not below ArticleCount(), throws ArgumentOutOfRangeException from
	/// the list.
	/// </summary>
	public HN_OrderArticle this[int i]
	{
		get
		{
			HN_OrderArticle result = m_lList[i];
			GC.KeepAlive(this);
			return result;
		}
		set
		{
			m_lList[i] = value;
		}
	}

	private readonly List<HN_OrderArticle> m_lList = new List<HN_OrderArticle>();

	public OrderArticleList()
	{
	}//in class OrderArticleList:IDisposable

	public void push_back(HN_OrderArticle v)
	{
		m_lList.Add(v);
	}//in class OrderArticleList:IDisposable

	public int ArticleCount()
	{
		int count = m_lList.Count;
		GC.KeepAlive(this);
		return count;
	}//in class OrderArticleList:IDisposable

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
	}//in class OrderArticleList:IDisposable

	public void Dispose()
	{
		// The Dispose(bool) overload is empty, so disposing releases nothing and leaves the list
		// as it was.
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
	}//in class OrderArticleList:IDisposable
}
