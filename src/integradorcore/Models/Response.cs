/*
 * Wraps an outcome as an Error, a Success flag and untyped Content.
 */
using System;

namespace integradorcore.Models
{
    public class Response
    {
        public Error Error { get; set; }
        public bool Success { get; set; }
        public Object Content { get; set; }
    }
}
