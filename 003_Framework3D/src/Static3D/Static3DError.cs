/*
 * Reports the outcome of a calculation in one of two forms: a single element-specific error, or a
 * list of code and text pairs. Either form also carries lists of warnings and messages. The
 * Add*Unique methods fill those lists and skip any pair already present.
 */
using FacadeSystem;
using Kernel.dotnet.Error;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Framework3D.Static3D
{
    public class Static3DError
    {
        /// <summary>
        /// This is null after the element constructors and the list constructor given null, and
        /// empty after the parameterless one, so Errors can be null.
        /// </summary>
        private List<Tuple<int, string>> _errors = null;

        public object Element { get; private set; }
        public ObjectId ElementId { get; private set; }
        public string ErrorMessage { get; internal set; }

        public int ErrorCode { get; private set; }

        public FacadeSystemError FacadeSystemError { get; private set; }

        public IReadOnlyCollection<Tuple<int, string>> Errors { get { return _errors; } }
        public List<Tuple<ObjectId, string>> Warnings { get; internal set; }
        public List<Tuple<ObjectId, string>> Messages { get; internal set; }


        /// <summary>
        /// Records one failure of one element, with an optional message text.
        /// </summary>
        public Static3DError(object element, ObjectId elemId, int errorCode, string msg = null)
        {
            Element = element;
            ElementId = elemId;
            ErrorCode = errorCode; // -1: generic, positive number is some enum error specific to the element
            // -1 is FacadeSystemError.Unknown: the error is one of this library's codes, which
            // TranslateError gives their texts.
            FacadeSystemError = FacadeSystemError.Unknown;
            ErrorMessage = msg;
            _errors = null;
            Warnings = new List<Tuple<ObjectId, string>>();
            Messages = new List<Tuple<ObjectId, string>>();
        }


        /// <summary>
        /// Records an element failure described by a FacadeSystemError; ErrorMessage stays null
        /// here.
        /// </summary>
        public Static3DError(object element, ObjectId elemId, int errorCode, FacadeSystemError facadeSystemError)
        {
            Element = element;
            ElementId = elemId;
            ErrorCode = errorCode; // -1: generic, positive number is some enum error specific to the element
            FacadeSystemError = facadeSystemError;
            _errors = null;
            Warnings = new List<Tuple<ObjectId, string>>();
            Messages = new List<Tuple<ObjectId, string>>();
        }

        /// <summary>
        /// The given list is stored as is, not copied, so later changes to the caller's list show
        /// through Errors.
        /// </summary>
        public Static3DError(List<Tuple<int, string>> errors)
        {

            Element = null;
            ElementId = null;
            ErrorMessage = null;
            ErrorCode = -1; // -1: generic, positive number is some enum error specific to the element

            _errors = errors;
            Warnings = new List<Tuple<ObjectId, string>>();
            Messages = new List<Tuple<ObjectId, string>>();
        }

        /// <summary>
        /// ErrorCode keeps its default of 0 here, unlike the -1 the list constructor sets.
        /// </summary>
        public Static3DError()
        {
            Element = null;
            ElementId = null;
            ErrorMessage = null;
            _errors = new List<Tuple<int, string>>();
            Warnings = new List<Tuple<ObjectId, string>>();
            Messages = new List<Tuple<ObjectId, string>>();
        }
        /// <summary>
        /// A warning counts as a duplicate only if both the ObjectId and the text match an existing
        /// entry; the check scans the whole list on each call.
        /// </summary>
        public void AddWarningUnique(ObjectId obj, string msg)
        {
            if (!Warnings.Any(x => x.Item1 == obj && x.Item2 == msg))
                Warnings.Add(new Tuple<ObjectId, string>(obj, msg));
        }
        /// <summary>
        /// Each item is checked against Warnings as it grows, so a pair repeated inside the list is
        /// added only once. The stored tuples are the caller's own objects.
        /// </summary>
        public void AddWarningUnique(List<Tuple<ObjectId, string>> list)
        {
            foreach (var item in list)
                if (!Warnings.Any(x => x.Item1 == item.Item1 && x.Item2 == item.Item2))
                    Warnings.Add(item);

        }
        /// <summary>
        /// Same duplicate rule as AddWarningUnique, applied to Messages.
        /// </summary>
        public void AddMessageUnique(ObjectId obj, string msg)
        {
            if (!Messages.Any(x => x.Item1 == obj && x.Item2 == msg))
                Messages.Add(new Tuple<ObjectId, string>(obj, msg));
        }

        /// <summary>
        /// As with warnings, repeats within the list itself are dropped, and the caller's tuples
        /// are stored directly.
        /// </summary>
        public void AddMessageUnique(List<Tuple<ObjectId, string>> list)
        {
            foreach (var item in list)
                if (!Messages.Any(x => x.Item1 == item.Item1 && x.Item2 == item.Item2))
                    Messages.Add(item);

        }

    }
}
