using System.Collections.Generic;

namespace Kernel.dotnet.Utils
{
    public static class LinqExtensions
    {
        /// <summary>
        /// Returns true if and only if the first IEnumerable 'x' contains all elements of the second one and vise versa.
        /// It's not required (but not prohibited either) that e sequence 'x' contains multiple equal elements in the same ordering as the second one.
        /// For a sequence 'x1,x2,x3,...,xn' the ordering of a similar sequence 'y1, y2, ..., yn' is considered as equal if there exists a positive
        /// integer 'k' such that y1=x_(k+1), ..., yn=x_(k+n) where the indices are given cyclically, i.e.
        /// x_(n+1) = x_1, x_(n+2) = x_2 and so on.  
        /// Throws if any of the input sequences is null.
        /// Returns false for an empty 'y' and non-empty 'x'.
        /// In particular in the case of an empty 'x' the result is true only for an empty 'y' as well.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="comparer"></param>
        /// <returns></returns>
        public static bool ShiftEquals<T>(this IEnumerable<T> x, IEnumerable<T> y, int skipInX, int skipInY, IEqualityComparer<T> comparer)
        {
            bool wrapped = false;
            T firstX = default(T);
            using (IEnumerator<T> enumeratorX = x.GetEnumerator())
            using (IEnumerator<T> enumeratorY = y.GetEnumerator())
            {
                // "Skip" within enumerators
                if (!Skip(enumeratorX, enumeratorY, skipInX, skipInY))
                    return false;

                if (!enumeratorY.MoveNext())
                    return !enumeratorX.MoveNext();

                T firstYnotMatched = enumeratorY.Current;
                while (enumeratorX.MoveNext())
                    if (comparer.Equals(firstYnotMatched, enumeratorX.Current)) {
                        firstX = enumeratorX.Current;
                        break;
                    }

                if (firstX == null) return false;

                while (enumeratorY.MoveNext())
                {
                    // If all the elements of the first sequence checked,
                    // exit if second second sequence is not yet checked completely,
                    // otherwise wrap sequences
                    if (!enumeratorX.MoveNext())
                    {
                        if (wrapped)
                            return false;

                        enumeratorX.Reset();
                        wrapped = true;
                        if (!enumeratorX.MoveNext())
                            return false;
                    }

                    if (!comparer.Equals(enumeratorY.Current, enumeratorX.Current))
                        return false;
                }

                // Go to the element in x following the last compared one
                if (!enumeratorX.MoveNext())
                {
                    enumeratorX.Reset();
                    for (int i = 0; i <= skipInX; i++)
                    {
                        if (!enumeratorX.MoveNext())
                        {
                            return false;
                        }
                    }
                }

                // pretest: the first item we compare in the next iteration should be the same as we found at the beginning of this one
                return comparer.Equals(enumeratorX.Current, firstX);
            }
        }

        private static bool Skip(this System.Collections.IEnumerator x, System.Collections.IEnumerator y, int skipInX, int skipInY)
        {
            int minSkip = System.Math.Min(skipInX, skipInY);
            for (int i = 0; i < minSkip; i++)
            {
                if (x.MoveNext())
                    y.MoveNext();
            }

            for (int i = minSkip; i < skipInX; i++)
            {
                if (!x.MoveNext())
                    return false;
            }

            for (int i = minSkip; i < skipInY; i++)
            {
                if (!y.MoveNext())
                    return false;
            }

            return true;
        }
    }
}
