/*
 * Generic result of an operation: a success flag, a message, the id involved and an untyped
 * payload.
 */
using System;
using System.Runtime.Serialization;

namespace DrariLix.Models {
    [DataContract]
    public class OperationResult {
        public bool IsSuccessful { get; set; }
        public string Message { get; set; }
        public long Id { get; set; }
        public Object Object { get; set; }

        public OperationResult() { }
    }
}
