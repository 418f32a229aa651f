/*
 * Shares the app's link; App registers ShareService for it.
 */
using System.Threading.Tasks;

namespace com.cydavia.handbags_designs.Services
{
    public interface IShare
    {
        Task ShareApp();
    }
}
