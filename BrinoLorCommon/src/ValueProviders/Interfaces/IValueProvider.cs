namespace BrinoLor.Common.ValueProviders.Interfaces;

public interface IValueProvider<in TIn, out TOut>
{
    TOut Provide(TIn value);
}
