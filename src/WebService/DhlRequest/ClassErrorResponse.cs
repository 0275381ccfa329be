/*
 * XmlSerializer model for reading the service's error reply. The ErrorResponse root, in the
 * namespace of its attributes, leads through unqualified Response, Status and Condition elements
 * to the ConditionData text, the only value kept. Each level stays null when its element is
 * missing, so a reader must check every step before reaching ConditionData.
 */
using System;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace DrariLix.WebService.DhlError
{
    /// <summary>
    /// Root of the error reply the service sends with HTTP 200 instead of the expected reply.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.dhl.com")]
    [XmlRoot(Namespace = "http://www.dhl.com", IsNullable = false)]
    public class ErrorResponse
    {
        /// <summary>
        /// Form Unqualified means the Response element must carry no namespace; a Response placed
        /// in the root's namespace would not bind, and this field would stay null.
        /// </summary>
        private ErrorResponseResponse responseField;

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public ErrorResponseResponse Response
        {
            get
            {
                return responseField;
            }

            set
            {
                responseField = value;
            }
        }
    }

    /// <remarks/>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class ErrorResponseResponse
    {
        /// <summary>
        /// Null when Response carries no Status element, which also leaves Condition unreachable.
        /// </summary>
        private ErrorResponseResponseStatus statusField;

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public ErrorResponseResponseStatus Status
        {
            get
            {
                return statusField;
            }

            set
            {
                statusField = value;
            }
        }
    }

    /// <remarks/>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class ErrorResponseResponseStatus
    {
        private ErrorResponseResponseStatusCondition conditionField;

        /// <summary>
        /// Read as a single condition; when several are sent, the last one is kept.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public ErrorResponseResponseStatusCondition Condition
        {
            get
            {
                return conditionField;
            }

            set
            {
                conditionField = value;
            }
        }
    }

    /// <remarks/>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class ErrorResponseResponseStatusCondition
    {
        /// <summary>
        /// Free text of the condition; any other child of Condition has no property here and is
        /// skipped, so only this text survives deserialization.
        /// </summary>
        private string conditionDataField;

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string ConditionData
        {
            get
            {
                return conditionDataField;
            }

            set
            {
                conditionDataField = value;
            }
        }
    }
}
