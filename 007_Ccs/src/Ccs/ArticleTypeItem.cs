/*
 * Pairs an article type number with a description; the number is read through ArticleTypeNumber(),
 * while ToString returns only the description, so the item shows as its text.
 */
using System;

namespace Ccs
{
  public class ArticleTypeItem : IDisposable
  {
    private int m_iArticleTypeNumber;
    private string m_sDescription;

    public ArticleTypeItem(int iArticleTypeNumber, string sDescription)
    {
      m_iArticleTypeNumber = iArticleTypeNumber;
      m_sDescription = sDescription;
    }

    public int ArticleTypeNumber() { return m_iArticleTypeNumber; }

    public override string ToString()
    {
      return m_sDescription;
    }

    protected virtual void Dispose(bool disposing)
    {
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  }
}
