/*
 * Holds a postal code and its city as two public fields.
 */
namespace Presentation.WPF.Contact
{
    class PostCode
    {
        public string postCode;
        public string city;
    }
}
