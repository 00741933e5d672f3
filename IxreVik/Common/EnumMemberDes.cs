/*
 * Single, non-inherited attribute that attaches a description string to a field, such as an enum
 * member.
 */
namespace IxreVik.Common
{
    using System;

    [AttributeUsage(AttributeTargets.Field, Inherited=false, AllowMultiple=false)]
    public class EnumMemberDes : Attribute
    {
        public string Description { get; set; }

        public EnumMemberDes(string descrition)
        {
            Description = descrition;
        }
    }
}
