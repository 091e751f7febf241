/*
 * Defines immutable generic holders that bundle a code, a NumSessao and further per-request
 * arguments, with field-by-field equality, hashing and text formatting. The constants these
 * members rely on come from two byte tables loaded from embedded manifest resources:
 * PrimaryResourceHolder supplies 32-bit integers and SecondaryResourceHolder supplies
 * length-prefixed UTF-8 strings. These constants are the fallback result of Equals, the hash seed
 * and multipliers, the argument-array sizes and slot indices, and the format strings. The first
 * Equals, GetHashCode or ToString call therefore runs a holder's static constructor, and any
 * exception from loading appears there as a TypeInitializationException. TlsSettings adds a
 * certificate-validation method that accepts a connection only when there are no SSL policy
 * errors, and a mutable string payload box.
 */
namespace Records
{
    /// <summary>
    /// Holds code, NumSessao, CodAtivacao and DadosConfiguracao, each with its own type parameter.
    /// The fields are readonly and the properties have no setters, so the stored values cannot be
    /// replaced after construction. That keeps GetHashCode stable while an instance sits in a
    /// hash-based collection, as long as the contained objects themselves do not change.
    /// </summary>
    internal sealed class ConfigRequest<T0, T1, T2, T3>
    {
        /// <summary>
        /// DebuggerBrowsable Never hides each backing field from debugger variable windows, so only
        /// the public properties show up when inspecting an instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T0 code;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T1 sessionNumber;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T2 activationCode;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T3 configurationData;

        /// <summary>
        /// DebuggerHidden makes the debugger step over this constructor and the overrides below
        /// instead of stopping inside them.
        /// </summary>
        [System.Diagnostics.DebuggerHidden]
        public ConfigRequest(T0 code, T1 NumSessao, T2 CodAtivacao, T3 DadosConfiguracao)
        {
           // Arguments are stored as given with no checks; null is accepted, and Equals,
           // GetHashCode and ToString each handle null fields.
           this.code = code;
           this.sessionNumber = NumSessao;
           this.activationCode = CodAtivacao;
           this.configurationData = DadosConfiguracao;
        }

        public T0 Code
        {
            get
            {
                return this.code;
            }
        }

        public T1 NumSessao
        {
            get
            {
                return this.sessionNumber;
            }
        }

        public T2 CodAtivacao
        {
            get
            {
                return this.activationCode;
            }
        }

        public T3 DadosConfiguracao
        {
            get
            {
                return this.configurationData;
            }
        }

        [System.Diagnostics.DebuggerHidden]
        public override bool Equals(object value)
        {
            // The as cast yields null for a null argument, for any other type, and for a
            // ConfigRequest built with different type arguments, because each closed generic type
            // is distinct.
            ConfigRequest<T0, T1, T2, T3> x = value as ConfigRequest<T0, T1, T2, T3>;

            if (x != null)
            {
                // Fields are compared in declaration order with EqualityComparer<T>.Default, which
                // uses IEquatable<T> when the type implements it and treats two nulls as equal;
                // the first mismatch skips the remaining comparisons.
                if (System.Collections.Generic.EqualityComparer<T0>.Default.Equals(this.code, x.code))
                {
                    if (System.Collections.Generic.EqualityComparer<T1>.Default.Equals(this.sessionNumber, x.sessionNumber))
                    {
                        if (System.Collections.Generic.EqualityComparer<T2>.Default.Equals(this.activationCode, x.activationCode))
                        {
                            return System.Collections.Generic.EqualityComparer<T3>.Default.Equals(this.configurationData, x.configurationData);
                        }
                    }
                }
            }

            // Reached when the argument is not a ConfigRequest with the same type arguments or
            // when any field differs; the result is the integer stored in bytes 288–291 of the
            // primary table, read as true if it is nonzero.
            return PrimaryResourceHolder.ReadInt32(288) != 0;
        }

        [System.Diagnostics.DebuggerHidden]
        public override int GetHashCode()
        {
            // Starts from the table value at 292 times the one at 296, adds the code hash, and
            // then for each later field multiplies by the next table value (300, 304, 308) and
            // adds that field's hash. With hashes a, b, c, d this gives (((v292*v296 + a)*v300 +
            // b)*v304 + c)*v308 + d. Null fields contribute 0, and in the default unchecked
            // context the products wrap around instead of throwing.
            return (((PrimaryResourceHolder.ReadInt32(292) * PrimaryResourceHolder.ReadInt32(296) + System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(this.code)) * PrimaryResourceHolder.ReadInt32(300) + System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(this.sessionNumber)) * PrimaryResourceHolder.ReadInt32(304) + System.Collections.Generic.EqualityComparer<T2>.Default.GetHashCode(this.activationCode)) * PrimaryResourceHolder.ReadInt32(308) + System.Collections.Generic.EqualityComparer<T3>.Default.GetHashCode(this.configurationData);
        }

        [System.Diagnostics.DebuggerHidden]
        public override string ToString()
        {
            // A null provider makes string.Format use the current culture for any
            // culture-sensitive parts of the format string.
            System.IFormatProvider provider = null;
            // The format text starts at byte 954 of the secondary table, and its byte length is
            // read from the four bytes just before it.
            string format = SecondaryResourceHolder.ReadString(954);
            // The array size comes from offset 312, and each slot index below from offsets
            // 316–328; an index that is not below that size throws IndexOutOfRangeException.
            object[] values = new object[PrimaryResourceHolder.ReadInt32(312)];
            // Each field is turned into text with its own ToString before formatting; a null field
            // stays null in the array, and string.Format writes it as empty text.
            values[PrimaryResourceHolder.ReadInt32(316)] = this.code != null ? this.code.ToString() : null;
            values[PrimaryResourceHolder.ReadInt32(320)] = this.sessionNumber != null ? this.sessionNumber.ToString() : null;
            values[PrimaryResourceHolder.ReadInt32(324)] = this.activationCode != null ? this.activationCode.ToString() : null;
            values[PrimaryResourceHolder.ReadInt32(328)] = this.configurationData != null ? this.configurationData.ToString() : null;
            return string.Format(provider, format, values);
        }
    }

    /// <summary>
    /// Same shape as ConfigRequest, but the fourth value is NumSessaoConsultada instead of
    /// configuration data; all four are fixed at construction.
    /// </summary>
    internal sealed class StatusQuery<T0, T1, T2, T3>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T0 code;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T1 sessionNumber;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T2 activationCode;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T3 queriedSessionNumber;

        [System.Diagnostics.DebuggerHidden]
        public StatusQuery(T0 code, T1 NumSessao, T2 CodAtivacao, T3 NumSessaoConsultada)
        {
           this.code = code;
           this.sessionNumber = NumSessao;
           this.activationCode = CodAtivacao;
           this.queriedSessionNumber = NumSessaoConsultada;
        }

        public T0 Code
        {
            get
            {
                return this.code;
            }
        }

        public T1 NumSessao
        {
            get
            {
                return this.sessionNumber;
            }
        }

        public T2 CodAtivacao
        {
            get
            {
                return this.activationCode;
            }
        }

        public T3 NumSessaoConsultada
        {
            get
            {
                return this.queriedSessionNumber;
            }
        }

        [System.Diagnostics.DebuggerHidden]
        public override bool Equals(object value)
        {
            // Only a StatusQuery with exactly the same four type arguments passes this cast;
            // anything else, including null, falls through to the table-driven result below.
            StatusQuery<T0, T1, T2, T3> x = value as StatusQuery<T0, T1, T2, T3>;

            if (x != null)
            {
                if (System.Collections.Generic.EqualityComparer<T0>.Default.Equals(this.code, x.code))
                {
                    if (System.Collections.Generic.EqualityComparer<T1>.Default.Equals(this.sessionNumber, x.sessionNumber))
                    {
                        if (System.Collections.Generic.EqualityComparer<T2>.Default.Equals(this.activationCode, x.activationCode))
                        {
                            // Reached only when code, sessionNumber and activationCode already
                            // matched, so the whole result now depends on queriedSessionNumber.
                            return System.Collections.Generic.EqualityComparer<T3>.Default.Equals(this.queriedSessionNumber, x.queriedSessionNumber);
                        }
                    }
                }
            }

            // Fallback result for a failed cast or any differing field: true if the integer at
            // offset 332 of the primary table is nonzero.
            return PrimaryResourceHolder.ReadInt32(332) != 0;
        }

        [System.Diagnostics.DebuggerHidden]
        public override int GetHashCode()
        {
            // Same multiply-and-add chain as ConfigRequest, with the seed at 336 and multipliers
            // at 340, 344, 348 and 352, folding in the hashes of code, sessionNumber,
            // activationCode and queriedSessionNumber in that order.
            return (((PrimaryResourceHolder.ReadInt32(336) * PrimaryResourceHolder.ReadInt32(340) + System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(this.code)) * PrimaryResourceHolder.ReadInt32(344) + System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(this.sessionNumber)) * PrimaryResourceHolder.ReadInt32(348) + System.Collections.Generic.EqualityComparer<T2>.Default.GetHashCode(this.activationCode)) * PrimaryResourceHolder.ReadInt32(352) + System.Collections.Generic.EqualityComparer<T3>.Default.GetHashCode(this.queriedSessionNumber);
        }

        [System.Diagnostics.DebuggerHidden]
        public override string ToString()
        {
            System.IFormatProvider provider = null;
            // Format text begins at byte 1110 of the secondary table, with its length in bytes
            // 1106–1109.
            string format = SecondaryResourceHolder.ReadString(1110);
            // Array size from offset 356 and slot indices from 360–372; null fields are left as
            // null entries and print as empty text.
            object[] values = new object[PrimaryResourceHolder.ReadInt32(356)];
            values[PrimaryResourceHolder.ReadInt32(360)] = this.code != null ? this.code.ToString() : null;
            values[PrimaryResourceHolder.ReadInt32(364)] = this.sessionNumber != null ? this.sessionNumber.ToString() : null;
            values[PrimaryResourceHolder.ReadInt32(368)] = this.activationCode != null ? this.activationCode.ToString() : null;
            values[PrimaryResourceHolder.ReadInt32(372)] = this.queriedSessionNumber != null ? this.queriedSessionNumber.ToString() : null;
            return string.Format(provider, format, values);
        }
    }

    /// <summary>
    /// Two-value holder for code and NumSessao only, with the same equality, hashing and formatting
    /// scheme as the four-value holders.
    /// </summary>
    internal sealed class SessionRef<T0, T1>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T0 code;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T1 sessionNumber;

        [System.Diagnostics.DebuggerHidden]
        public SessionRef(T0 code, T1 NumSessao)
        {
           this.code = code;
           this.sessionNumber = NumSessao;
        }

        public T0 Code
        {
            get
            {
                return this.code;
            }
        }

        public T1 NumSessao
        {
            get
            {
                return this.sessionNumber;
            }
        }

        [System.Diagnostics.DebuggerHidden]
        public override bool Equals(object value)
        {
            // A failed cast, from null or from another type, leaves x null and sends control to
            // the fallback return.
            SessionRef<T0, T1> x = value as SessionRef<T0, T1>;

            if (x != null)
            {
                if (System.Collections.Generic.EqualityComparer<T0>.Default.Equals(this.code, x.code))
                {
                    // Two nulls compare equal here, so two instances with both fields null match
                    // each other.
                    return System.Collections.Generic.EqualityComparer<T1>.Default.Equals(this.sessionNumber, x.sessionNumber);
                }
            }

            // Reached on a failed cast or a differing code or session number; the result is true
            // if the integer at offset 376 is nonzero.
            return PrimaryResourceHolder.ReadInt32(376) != 0;
        }

        [System.Diagnostics.DebuggerHidden]
        public override int GetHashCode()
        {
            // Shorter form of the same chain: (v380*v384 + hash(code))*v388 + hash(sessionNumber),
            // where each v is the integer at that primary-table offset and a null field hashes to
            // 0.
            return (PrimaryResourceHolder.ReadInt32(380) * PrimaryResourceHolder.ReadInt32(384) + System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(this.code)) * PrimaryResourceHolder.ReadInt32(388) + System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(this.sessionNumber);
        }

        [System.Diagnostics.DebuggerHidden]
        public override string ToString()
        {
            System.IFormatProvider provider = null;
            // Format text at byte 1270 of the secondary table; the array size is read from 392 and
            // the two slot indices from 396 and 400.
            string format = SecondaryResourceHolder.ReadString(1270);
            object[] values = new object[PrimaryResourceHolder.ReadInt32(392)];
            values[PrimaryResourceHolder.ReadInt32(396)] = this.code != null ? this.code.ToString() : null;
            values[PrimaryResourceHolder.ReadInt32(400)] = this.sessionNumber != null ? this.sessionNumber.ToString() : null;
            return string.Format(provider, format, values);
        }
    }

    /// <summary>
    /// Four-value holder whose last value is DadosVenda; otherwise it matches ConfigRequest field
    /// for field.
    /// </summary>
    internal sealed class SaleRequest<T0, T1, T2, T3>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T0 code;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T1 sessionNumber;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T2 activationCode;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T3 saleData;

        [System.Diagnostics.DebuggerHidden]
        public SaleRequest(T0 code, T1 NumSessao, T2 CodAtivacao, T3 DadosVenda)
        {
           this.code = code;
           this.sessionNumber = NumSessao;
           this.activationCode = CodAtivacao;
           this.saleData = DadosVenda;
        }

        public T0 Code
        {
            get
            {
                return this.code;
            }
        }

        public T1 NumSessao
        {
            get
            {
                return this.sessionNumber;
            }
        }

        public T2 CodAtivacao
        {
            get
            {
                return this.activationCode;
            }
        }

        public T3 DadosVenda
        {
            get
            {
                return this.saleData;
            }
        }

        [System.Diagnostics.DebuggerHidden]
        public override bool Equals(object value)
        {
            // Any argument that is not a SaleRequest with the same type arguments becomes null
            // here and gets the fallback result.
            SaleRequest<T0, T1, T2, T3> x = value as SaleRequest<T0, T1, T2, T3>;

            if (x != null)
            {
                if (System.Collections.Generic.EqualityComparer<T0>.Default.Equals(this.code, x.code))
                {
                    if (System.Collections.Generic.EqualityComparer<T1>.Default.Equals(this.sessionNumber, x.sessionNumber))
                    {
                        if (System.Collections.Generic.EqualityComparer<T2>.Default.Equals(this.activationCode, x.activationCode))
                        {
                            // Reached only after the first three fields matched; saleData is
                            // compared with its type's default comparer, so reference types
                            // without an Equals override compare by reference.
                            return System.Collections.Generic.EqualityComparer<T3>.Default.Equals(this.saleData, x.saleData);
                        }
                    }
                }
            }

            // Fallback when the cast fails or a field differs: the primary-table integer at offset
            // 404, read as true if it is nonzero.
            return PrimaryResourceHolder.ReadInt32(404) != 0;
        }

        [System.Diagnostics.DebuggerHidden]
        public override int GetHashCode()
        {
            // Seed at 408 times the value at 412, then each field hash is added after multiplying
            // by the next value (416, 420, 424); unchecked wrap-around keeps the result within int
            // range.
            return (((PrimaryResourceHolder.ReadInt32(408) * PrimaryResourceHolder.ReadInt32(412) + System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(this.code)) * PrimaryResourceHolder.ReadInt32(416) + System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(this.sessionNumber)) * PrimaryResourceHolder.ReadInt32(420) + System.Collections.Generic.EqualityComparer<T2>.Default.GetHashCode(this.activationCode)) * PrimaryResourceHolder.ReadInt32(424) + System.Collections.Generic.EqualityComparer<T3>.Default.GetHashCode(this.saleData);
        }

        [System.Diagnostics.DebuggerHidden]
        public override string ToString()
        {
            System.IFormatProvider provider = null;
            // Format text at byte 1337; its length sits in bytes 1333–1336 of the secondary table.
            string format = SecondaryResourceHolder.ReadString(1337);
            // The array length comes from offset 428 and the indices from 432–444; each non-null
            // field is converted to a string before string.Format sees it.
            object[] values = new object[PrimaryResourceHolder.ReadInt32(428)];
            values[PrimaryResourceHolder.ReadInt32(432)] = this.code != null ? this.code.ToString() : null;
            values[PrimaryResourceHolder.ReadInt32(436)] = this.sessionNumber != null ? this.sessionNumber.ToString() : null;
            values[PrimaryResourceHolder.ReadInt32(440)] = this.activationCode != null ? this.activationCode.ToString() : null;
            values[PrimaryResourceHolder.ReadInt32(444)] = this.saleData != null ? this.saleData.ToString() : null;
            return string.Format(provider, format, values);
        }
    }

    /// <summary>
    /// Six-value holder adding Opcao, NovoCod and ConfirmaNovoCod to the code, session number and
    /// activation code.
    /// </summary>
    internal sealed class ChangeCodeRequest<T0, T1, T2, T3, T4, T5>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T0 code;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T1 sessionNumber;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T2 activationCode;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T3 option;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T4 newCode;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T5 newCodeConfirmation;

        [System.Diagnostics.DebuggerHidden]
        public ChangeCodeRequest(T0 code, T1 NumSessao, T2 CodAtivacao, T3 Opcao, T4 NovoCod, T5 ConfirmaNovoCod)
        {
           this.code = code;
           this.sessionNumber = NumSessao;
           this.activationCode = CodAtivacao;
           this.option = Opcao;
           this.newCode = NovoCod;
           this.newCodeConfirmation = ConfirmaNovoCod;
        }

        public T0 Code
        {
            get
            {
                return this.code;
            }
        }

        public T1 NumSessao
        {
            get
            {
                return this.sessionNumber;
            }
        }

        public T2 CodAtivacao
        {
            get
            {
                return this.activationCode;
            }
        }

        public T3 Opcao
        {
            get
            {
                return this.option;
            }
        }

        public T4 NovoCod
        {
            get
            {
                return this.newCode;
            }
        }

        public T5 ConfirmaNovoCod
        {
            get
            {
                return this.newCodeConfirmation;
            }
        }

        [System.Diagnostics.DebuggerHidden]
        public override bool Equals(object value)
        {
            // Only a ChangeCodeRequest with the same six type arguments survives this cast.
            ChangeCodeRequest<T0, T1, T2, T3, T4, T5> x = value as ChangeCodeRequest<T0, T1, T2, T3, T4, T5>;

            if (x != null)
            {
                if (System.Collections.Generic.EqualityComparer<T0>.Default.Equals(this.code, x.code))
                {
                    if (System.Collections.Generic.EqualityComparer<T1>.Default.Equals(this.sessionNumber, x.sessionNumber))
                    {
                        if (System.Collections.Generic.EqualityComparer<T2>.Default.Equals(this.activationCode, x.activationCode))
                        {
                            if (System.Collections.Generic.EqualityComparer<T3>.Default.Equals(this.option, x.option))
                            {
                                if (System.Collections.Generic.EqualityComparer<T4>.Default.Equals(this.newCode, x.newCode))
                                {
                                    // All six fields must match in order, and the first difference
                                    // ends the nested checks early.
                                    return System.Collections.Generic.EqualityComparer<T5>.Default.Equals(this.newCodeConfirmation, x.newCodeConfirmation);
                                }
                            }
                        }
                    }
                }
            }

            // Fallback for a failed cast or any mismatch: true if the integer at offset 448 of the
            // primary table is nonzero.
            return PrimaryResourceHolder.ReadInt32(448) != 0;
        }

        [System.Diagnostics.DebuggerHidden]
        public override int GetHashCode()
        {
            // Six-step chain: the seed is the value at 452 times the one at 456, then code,
            // sessionNumber, activationCode, option, newCode and newCodeConfirmation are folded
            // in. Each step multiplies by the next value from 460 to 476 and adds that field's
            // hash.
            return (((((PrimaryResourceHolder.ReadInt32(452) * PrimaryResourceHolder.ReadInt32(456) + System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(this.code)) * PrimaryResourceHolder.ReadInt32(460) + System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(this.sessionNumber)) * PrimaryResourceHolder.ReadInt32(464) + System.Collections.Generic.EqualityComparer<T2>.Default.GetHashCode(this.activationCode)) * PrimaryResourceHolder.ReadInt32(468) + System.Collections.Generic.EqualityComparer<T3>.Default.GetHashCode(this.option)) * PrimaryResourceHolder.ReadInt32(472) + System.Collections.Generic.EqualityComparer<T4>.Default.GetHashCode(this.newCode)) * PrimaryResourceHolder.ReadInt32(476) + System.Collections.Generic.EqualityComparer<T5>.Default.GetHashCode(this.newCodeConfirmation);
        }

        [System.Diagnostics.DebuggerHidden]
        public override string ToString()
        {
            System.IFormatProvider provider = null;
            // Format text at byte 1479 of the secondary table, prefixed by its four-byte length.
            string format = SecondaryResourceHolder.ReadString(1479);
            // The array size is read from offset 480 and the six slot indices from 484–504; a null
            // field stays null and prints as empty text.
            object[] values = new object[PrimaryResourceHolder.ReadInt32(480)];
            values[PrimaryResourceHolder.ReadInt32(484)] = this.code != null ? this.code.ToString() : null;
            values[PrimaryResourceHolder.ReadInt32(488)] = this.sessionNumber != null ? this.sessionNumber.ToString() : null;
            values[PrimaryResourceHolder.ReadInt32(492)] = this.activationCode != null ? this.activationCode.ToString() : null;
            values[PrimaryResourceHolder.ReadInt32(496)] = this.option != null ? this.option.ToString() : null;
            values[PrimaryResourceHolder.ReadInt32(500)] = this.newCode != null ? this.newCode.ToString() : null;
            values[PrimaryResourceHolder.ReadInt32(504)] = this.newCodeConfirmation != null ? this.newCodeConfirmation.ToString() : null;
            return string.Format(provider, format, values);
        }
    }

    /// <summary>
    /// Supplies the 32-bit integers that every Equals, GetHashCode and ToString in this namespace
    /// reads, taken from one embedded resource loaded once per application domain.
    /// </summary>
    internal sealed class PrimaryResourceHolder
    {
        /// <summary>
        /// Shared by all callers through ReadInt32; readonly fixes the array reference, but not its
        /// contents.
        /// </summary>
        internal static readonly byte[] ResourceBytes;

        /// <summary>
        /// Reads four bytes starting at offset, in the machine's byte order as
        /// BitConverter.IsLittleEndian reports it. For example, ReadInt32(288) uses bytes 288–291.
        /// A negative offset, or one closer than four bytes to the end, throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static int ReadInt32(int offset)
        {
            return System.BitConverter.ToInt32(ResourceBytes, offset);
        }

        /// <summary>
        /// The runtime runs this constructor once, thread-safely, before the first access to
        /// ResourceBytes. If it throws, every later use of the type throws
        /// TypeInitializationException.
        /// </summary>
        static PrimaryResourceHolder()
        {
            if (ResourceBytes == null)
            {
                // The resource name is kept Base64-encoded and is turned back into UTF-8 text
                // before the lookup.
                string name = "aW50ZWdyYWRvck1GRSU=";
                byte[] bytes = System.Convert.FromBase64String(name);
                name = System.Text.Encoding.UTF8.GetString(bytes, 0, bytes.Length);
                // Looks in the assembly that contains this code; GetManifestResourceStream returns
                // null when no resource has that name.
                System.IO.Stream manifestResourceStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(name);
                // The array returned by StreamBytesReader.Read for this stream and the argument
                // 97L becomes the table used by ReadInt32.
                ResourceBytes = StreamBytesReader.Read(97L, manifestResourceStream);
            }
        }

        internal readonly int Reserved;
    }

    /// <summary>
    /// Five-value holder carrying Fabricante and VersaoAC after the code, session number and
    /// activation code, all fixed at construction.
    /// </summary>
    internal sealed class DeviceAssociation<T0, T1, T2, T3, T4>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T0 code;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T1 sessionNumber;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T2 activationCode;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T3 manufacturer;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T4 version;

        [System.Diagnostics.DebuggerHidden]
        public DeviceAssociation(T0 code, T1 NumSessao, T2 CodAtivacao, T3 Fabricante, T4 VersaoAC)
        {
           this.code = code;
           this.sessionNumber = NumSessao;
           this.activationCode = CodAtivacao;
           this.manufacturer = Fabricante;
           this.version = VersaoAC;
        }

        public T0 Code
        {
            get
            {
                return this.code;
            }
        }

        public T1 NumSessao
        {
            get
            {
                return this.sessionNumber;
            }
        }

        public T2 CodAtivacao
        {
            get
            {
                return this.activationCode;
            }
        }

        public T3 Fabricante
        {
            get
            {
                return this.manufacturer;
            }
        }

        public T4 VersaoAC
        {
            get
            {
                return this.version;
            }
        }

        [System.Diagnostics.DebuggerHidden]
        public override bool Equals(object value)
        {
            // A null argument, another type, or different type arguments all leave x null.
            DeviceAssociation<T0, T1, T2, T3, T4> x = value as DeviceAssociation<T0, T1, T2, T3, T4>;

            if (x != null)
            {
                if (System.Collections.Generic.EqualityComparer<T0>.Default.Equals(this.code, x.code))
                {
                    if (System.Collections.Generic.EqualityComparer<T1>.Default.Equals(this.sessionNumber, x.sessionNumber))
                    {
                        if (System.Collections.Generic.EqualityComparer<T2>.Default.Equals(this.activationCode, x.activationCode))
                        {
                            if (System.Collections.Generic.EqualityComparer<T3>.Default.Equals(this.manufacturer, x.manufacturer))
                            {
                                // The last check, reached only after code, session number,
                                // activation code and manufacturer matched.
                                return System.Collections.Generic.EqualityComparer<T4>.Default.Equals(this.version, x.version);
                            }
                        }
                    }
                }
            }

            // Fallback result: true if the integer at offset 508 of the primary table is nonzero.
            return PrimaryResourceHolder.ReadInt32(508) != 0;
        }

        [System.Diagnostics.DebuggerHidden]
        public override int GetHashCode()
        {
            // The seed is the value at 512 times the one at 516; the five field hashes are then
            // folded in, each after multiplying by the next value from 520 to 532.
            return ((((PrimaryResourceHolder.ReadInt32(512) * PrimaryResourceHolder.ReadInt32(516) + System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(this.code)) * PrimaryResourceHolder.ReadInt32(520) + System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(this.sessionNumber)) * PrimaryResourceHolder.ReadInt32(524) + System.Collections.Generic.EqualityComparer<T2>.Default.GetHashCode(this.activationCode)) * PrimaryResourceHolder.ReadInt32(528) + System.Collections.Generic.EqualityComparer<T3>.Default.GetHashCode(this.manufacturer)) * PrimaryResourceHolder.ReadInt32(532) + System.Collections.Generic.EqualityComparer<T4>.Default.GetHashCode(this.version);
        }

        [System.Diagnostics.DebuggerHidden]
        public override string ToString()
        {
            System.IFormatProvider provider = null;
            // Format text at byte 1687 of the secondary table, with its length in the four bytes
            // before it.
            string format = SecondaryResourceHolder.ReadString(1687);
            // The array size comes from offset 536 and the slot indices from 540–556.
            object[] values = new object[PrimaryResourceHolder.ReadInt32(536)];
            values[PrimaryResourceHolder.ReadInt32(540)] = this.code != null ? this.code.ToString() : null;
            values[PrimaryResourceHolder.ReadInt32(544)] = this.sessionNumber != null ? this.sessionNumber.ToString() : null;
            values[PrimaryResourceHolder.ReadInt32(548)] = this.activationCode != null ? this.activationCode.ToString() : null;
            values[PrimaryResourceHolder.ReadInt32(552)] = this.manufacturer != null ? this.manufacturer.ToString() : null;
            values[PrimaryResourceHolder.ReadInt32(556)] = this.version != null ? this.version.ToString() : null;
            return string.Format(provider, format, values);
        }
    }

    /// <summary>
    /// Supplies the format strings the ToString overrides read, taken from a second embedded
    /// resource that is loaded independently of the integer table.
    /// </summary>
    internal sealed class SecondaryResourceHolder
    {
        internal static readonly byte[] ResourceBytes;

        /// <summary>
        /// Each string is stored as a four-byte length followed by that many UTF-8 bytes, and
        /// offset points at the text itself. ReadString(954) reads the length L from bytes 950–953
        /// and then decodes bytes 954 to 954+L−1. An offset below 4, or a length that runs past the
        /// end of the array, throws.
        /// </summary>
        internal static string ReadString(int offset)
        {
            return System.Text.Encoding.UTF8.GetString(ResourceBytes, offset, System.BitConverter.ToInt32(ResourceBytes, offset - 4));
        }

        /// <summary>
        /// Runs once before first use, like the primary holder's constructor, but under its own
        /// type, so a failure here affects only the string lookups.
        /// </summary>
        static SecondaryResourceHolder()
        {
            if (ResourceBytes == null)
            {
                // This name is also kept Base64-encoded and decoded to UTF-8 before lookup; it
                // differs from the primary holder's name.
                string name = "aW50ZWdyYWRvck1GRSQ=";
                byte[] bytes = System.Convert.FromBase64String(name);
                name = System.Text.Encoding.UTF8.GetString(bytes, 0, bytes.Length);
                System.IO.Stream manifestResourceStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(name);
                // The table comes from StreamBytesReader.Read, which gets the same 97L argument as
                // in the primary holder.
                ResourceBytes = StreamBytesReader.Read(97L, manifestResourceStream);
            }
        }
    }

    /// <summary>
    /// Static container grouping a certificate-validation class and a payload box.
    /// </summary>
    internal static class TlsSettings
    {
        /// <summary>
        /// Serializable permits runtime serialization; the class has no instance fields.
        /// </summary>
        [System.Serializable]
        internal sealed class CertificateValidator
        {
            /// <summary>
            /// The single instance that every service call checks certificates with.
            /// </summary>
            public static readonly TlsSettings.CertificateValidator Instance = new TlsSettings.CertificateValidator();

            /// <summary>
            /// Declared with the RemoteCertificateValidationCallback delegate type, whose signature
            /// matches ValidateServerCertificate, so that method can be assigned to it.
            /// </summary>
            public static System.Net.Security.RemoteCertificateValidationCallback ValidationCallback;

            /// <summary>
            /// Returns true only when sslPolicyErrors is None. A name mismatch, a missing
            /// certificate or a chain error each make it return false. The certificate and chain
            /// are not inspected directly; the verdict comes entirely from the platform's checks as
            /// summarized in sslPolicyErrors.
            /// </summary>
            internal bool ValidateServerCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
            {
                return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
            }
        }

        /// <summary>
        /// Mutable holder for one string; Payload stays null until it is set.
        /// </summary>
        public sealed class PayloadContainer
        {
            public PayloadContainer()
            {
            }

            /// <summary>
            /// The property stores and returns the value as given, with no checks, so null and
            /// empty strings are both accepted.
            /// </summary>
            public string Payload
            {
                get
                {
                    return this.payload;
                }
                set
                {
                    this.payload = value;
                }
            }

            private string payload;
        }
    }
}
