/*
 * Three payment states whose integer values are fixed at 0, 1 and 2.
 */
namespace integradorcore.InternalComponents.VFPe.Models
{
    public enum EnumStatusPagamento: int
    {
        EnviadoAoValidador=0,
        SalvoEmArmazenamentoLocal=1,
        Erro=2
    }
}
