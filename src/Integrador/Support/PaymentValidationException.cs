/*
 * Gathers validation messages into one exception, either from DataAnnotations ValidationResult
 * objects or from plain strings. The base message stays the default, so callers read the collected
 * messages through ErrosValidacao.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Integrador.Support
{
    class PaymentValidationException : Exception
    {
        private System.Collections.Generic.List<string> errosValidacao = new System.Collections.Generic.List<string>();
      



        public PaymentValidationException(IEnumerable<ValidationResult> results)
        {
            foreach (var item in results)
            {
                // The field initializer creates the list before either constructor body runs, and
                // a result with a null ErrorMessage is added as null.
                ErrosValidacao.Add(item.ErrorMessage);
            }
      
        }

        public PaymentValidationException(IEnumerable<string> errors)
        {
      
            ErrosValidacao.AddRange(errors);
        }

        public List<string> ErrosValidacao { get => errosValidacao; set => errosValidacao = value; }
    }
}
