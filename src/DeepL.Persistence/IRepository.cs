/*
 * One in-memory entity that Save writes back to storage.
 */
namespace DeepL.Persistence;

public interface IRepository<T>
{
    T Entity { get; }

    void Save();
}
