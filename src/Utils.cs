/*
 * Shared helpers: natural-order sorting, service registration, formatting and parsing of sizes,
 * light string checks, and an async lock. The LINQ natural-sort extensions zero-pad digit runs so
 * plain string order matches numeric order. NaturalSortComparer instead splits strings into text
 * and number parts and caches each split. The size formatter and parser use powers of 1024.
 * AsyncLock pairs a one-slot semaphore with a disposable releaser, so a using block around the
 * awaited LockAsync frees the lock.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Extensions.DependencyInjection;
using Blazored.Modal;
using Blazored.LocalStorage;
using List = System.Linq.Enumerable;
using static System.Linq.Enumerable;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace CloudDriveWasm
{
    public static class NaturalSort
    {
        public static IOrderedEnumerable<T> OrderByAlphaNumeric<T>(this IEnumerable<T> source, Func<T, String> selector)
        {
            // Reads the whole source once to find the longest digit run. For example, "file2" and
            // "file10" give 2, so the sort keys become "file02" and "file10" and sort in numeric
            // order. An empty source gives a null Max, which becomes 0.
            int max = source
                .SelectMany(i => Regex.Matches(selector(i), @"\d+").Cast<Match>().Select(m => (int?) m.Value.Length))
                .Max() ?? 0;

            // The selector and the regex run again for every item when the sort is enumerated, so
            // the source is enumerated twice.
            return source.OrderBy(i => Regex.Replace(selector(i), @"\d+", m => m.Value.PadLeft(max, '0')));
        }

        public static IOrderedEnumerable<T> ThenByAlphaNumeric<T>(this IOrderedEnumerable<T> source, Func<T, String> selector, IComparer<String> comparer = null)
        {
            int max = source
                .SelectMany(i => Regex.Matches(selector(i), @"\d+").Cast<Match>().Select(m => (int?) m.Value.Length))
                .Max() ?? 0;

            // The padding width is measured over the already ordered source. A null comparer falls
            // back to the default string comparer.
            return source.ThenBy(i => Regex.Replace(selector(i), @"\d+", m => m.Value.PadLeft(max, '0')), comparer);
        }

        public static IOrderedEnumerable<T> ThenByAlphaNumericDescending<T>(this IOrderedEnumerable<T> source, Func<T, String> selector, IComparer<String> comparer = null)
        {
            int max = source
                .SelectMany(i => Regex.Matches(selector(i), @"\d+").Cast<Match>().Select(m => (int?) m.Value.Length))
                .Max() ?? 0;

            // Same keys as ThenByAlphaNumeric, in descending order.
            return source.ThenByDescending(i => Regex.Replace(selector(i), @"\d+", m => m.Value.PadLeft(max, '0')), comparer);
        }
    }

    /// <summary>
    /// Compares strings ignoring case and spaces, matching digit runs by numeric value. The split
    /// parts of every string it sees stay cached until Dispose, and the T parameter plays no part
    /// in any comparison.
    /// </summary>
    public class NaturalSortComparer<T> : IComparer<string>, IDisposable
    {
        private bool isAscending;

        public NaturalSortComparer(bool inAscendingOrder = true)
        {
            this.isAscending = inAscendingOrder;
        }

        #region IComparer<string> Members

        public int Compare(string x, string y)
        {
            return InternalCompare(x, y);
        }

        int IComparer<string>.Compare(string x, string y)
        {
            return InternalCompare(x, y);
        }

        #endregion

        Dictionary<String, String[]> table = new Dictionary<String, String[]>();

        private int InternalCompare(string x, string y)
        {
            var xLower = x?.ToLower();
            var yLower = y?.ToLower();
            // Strings equal after lower-casing, including two nulls, compare as equal before any
            // split or lookup happens.
            if (xLower == yLower)
                return 0;

            if (!table.TryGetValue(xLower, out string[] xParts))
            {
                // The capturing group keeps the digit runs in the result. For example, "File 10b"
                // becomes "file10b" and then ["file","10","b"], while "10a" gives ["", "10", "a"].
                xParts = Regex.Split(xLower.Replace(" ", ""), "([0-9]+)");
                table.Add(xLower, xParts);
            }

            if (!table.TryGetValue(yLower, out string[] yParts))
            {
                yParts = Regex.Split(yLower.Replace(" ", ""), "([0-9]+)");
                table.Add(yLower, yParts);
            }

            int returnVal;

            // The first differing part at the same position decides the result.
            for (var i = 0; i < xParts.Length && i < yParts.Length; i++)
            {
                if (xParts[i] != yParts[i])
                {
                    returnVal = NaturalSortComparer<T>.PartCompare(xParts[i], yParts[i]);
                    return isAscending ? returnVal : -returnVal;
                }
            }

            // If all shared parts match, the string with fewer parts sorts after the other when
            // ascending. For example, "a" (one part) comes after "a1" (three parts). Strings that
            // differ only in spaces, such as "a b" and "ab", compare as equal.
            if (yParts.Length > xParts.Length)
                returnVal = 1;
            else if (xParts.Length > yParts.Length)
                returnVal = -1;
            else
                returnVal = 0;

            return isAscending ? returnVal : -returnVal;
        }

        /// <summary>
        /// Two numeric parts compare by value, so "9" comes before "10". A digit run too large for
        /// int, such as "99999999999", fails to parse and is compared as text instead.
        /// </summary>
        private static int PartCompare(string left, string right)
        {
            if (!int.TryParse(left, out var x))
                return left.CompareTo(right);

            if (!int.TryParse(right, out var y))
                return left.CompareTo(right);

            return x.CompareTo(y);
        }

        #region IDisposable Members

        /// <summary>
        /// Nulls the cache, so the comparer cannot be used after Dispose.
        /// </summary>
        public void Dispose()
        {
            table.Clear();
            table = null;
        }

        #endregion
    }
    public static class ServiceExtensions
    {
        /// <summary>
        /// Registers BrowserService per scope, along with the Blazored modal and local-storage
        /// services.
        /// </summary>
        public static void AddServiceExtensions(this IServiceCollection serviceCollection)
        {
            serviceCollection.AddScoped<BrowserService>();
            serviceCollection.AddBlazoredModal();
            serviceCollection.AddBlazoredLocalStorage();
        }
    }
    public static class FormatterTools
    {
        /// <summary>
        /// Divides by 1024 up to five times, moving the suffix through K, M, G, T and P. The sign
        /// is restored afterwards, and the value prints with up to two decimals in the current
        /// culture. For example, 1536 becomes "1.5K", and 1048576 with unit "B" becomes "1MB".
        /// Values past P stay at P, so 1024 to the sixth power gives "1024P".
        /// </summary>
        public static string ToHString(double number, string unit = "")
        {
            var dnumber = number >= 0 ? number : -number;
            var suffix = "";
            if (dnumber >= 1024)
            {
                suffix = "K";
                dnumber /= 1024;
                if (dnumber >= 1024)
                {
                    suffix = "M";
                    dnumber /= 1024;
                    if (dnumber >= 1024)
                    {
                        suffix = "G";
                        dnumber /= 1024;
                        if (dnumber >= 1024)
                        {
                            suffix = "T";
                            dnumber /= 1024;
                            if (dnumber >= 1024)
                            {
                                suffix = "P";
                                dnumber /= 1024;
                            }
                        }
                    }
                }
            }

            if (number < 0) dnumber = -dnumber;

            return $"{dnumber:0.##}{suffix}{unit}";
        }

        public static string ToHString(long number, string unit = "")
        {
            return ToHString((double)number, unit);
        }

        /// <summary>
        /// Reads leading digits and dots, then uses the single character right after them as the
        /// unit. For example, "1.5k" gives 1.5 × 1024 = 1536. "2 G" gives 2, because the space ends
        /// the digits and is not a unit. A leading '-' ends the scan at once, so the result is 0.
        /// </summary>
        public static double FromHString(string hstring)
        {
            var digits = "";
            int i;

            for (i = 0; i < hstring.Length; ++i)
            {
                var c = hstring[i];
                if (c is < '0' or > '9' && c != '.') break;
                digits += c;
            }

            var res = 0.0;
            // Empty text or more than one dot fails to parse and returns 0. The dot is always the
            // decimal point, whatever the current culture.
            if (!double.TryParse(digits, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out res)) return 0;

            int p = 0;
            if (i < hstring.Length)
            {
                var c = char.ToLower(hstring[i]);
                // Letters other than k, m, g and t, such as 'p', leave p at 0, so the multiplier
                // is 1.
                switch (c)
                {
                    case 'k':
                        p = 10;
                        break;
                    case 'm':
                        p = 20;
                        break;
                    case 'g':
                        p = 30;
                        break;
                    case 't':
                        p = 40;
                        break;
                }
            }

            // Shifting 1 left by p gives 2 to the power p, for example 1L << 40 = 1099511627776
            // for 't'.
            res *= 1L << p;

            return res;
        }

        public static Int64 LongFromHString(string hstring)
        {
            // The cast truncates toward zero, so "1.5" gives 1.
            return (Int64)FromHString(hstring);
        }

        public static Boolean IsValidEmailAddress(string email)
        {
            // There are lots of implementations for validating email.
            // Here we will not use the regex in case it is not correct.
            // The best solution is trustworth mail service providers.
            return !String.IsNullOrEmpty(email) && email.Contains("@");
        }

        /// <summary>
        /// Keeps the same number of characters from the start and the end around "...". With length
        /// 10 a longer string keeps 3 and 3, giving 9 characters; with length 11 it keeps 4 and 4,
        /// giving exactly 11.
        /// </summary>
        public static string LimitLength(string original, int length)
        {
            if (original.Length > length)
            {
                var sublen = (length - 3) / 2;
                return original.Substring(0, sublen) + "..." + original.Substring(original.Length - sublen, sublen);
            }

            return original;
        }
    }

    public class AsyncLock
    {
        public struct Releaser : IDisposable
        {
            internal Releaser(AsyncLock toRelease)
            {
                m_toRelease = toRelease;
            }
            public void Dispose()
            {
                // A default Releaser holds no lock, so disposing it does nothing.
                if (m_toRelease != null)
                    m_toRelease.m_semaphore.Release();
            }

            private readonly AsyncLock m_toRelease;
        }

        public AsyncLock()
        {
            m_semaphore = new AsyncSemaphore(1);
            // The same completed task is returned every time the semaphore is taken without
            // waiting, so no task is allocated in that case.
            m_releaser = Task.FromResult(new Releaser(this));
        }

        public Task<Releaser> LockAsync()
        {
            var wait = m_semaphore.WaitAsync();
            // If the wait finishes later, a continuation builds the Releaser. The instance is
            // passed as state rather than captured, and the continuation runs synchronously on the
            // default scheduler as soon as the wait completes.
            return wait.IsCompleted ?
                m_releaser :
                wait.ContinueWith((_, state) => new Releaser((AsyncLock)state!),
                    this, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
        }

        private readonly AsyncSemaphore m_semaphore;
        private readonly Task<Releaser> m_releaser;
    }

}
