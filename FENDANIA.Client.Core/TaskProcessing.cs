using System;
using System.Collections;
using System.Reflection;

namespace FENDANIA.Client.Core
{
    /// <summary>
    /// The piece of work that the screens of one run belong to: it creates the screens that the
    /// server names, from the program's assembly, and runs them.
    /// </summary>
    public class TaskProcessing
    {
        private readonly Assembly FAssembly;

        public TaskProcessing(Assembly assembly)
        {
            FAssembly = assembly;
        }

        /// <summary>
        /// Creates the screen whose class has the given name.
        /// </summary>
        public IFunction CreateFunction(string name)
        {
            foreach (Type type in FAssembly.GetTypes())
            {
                if (type.Name == name && typeof(IFunction).IsAssignableFrom(type) && !type.IsAbstract)
                {
                    IFunction function = (IFunction)Activator.CreateInstance(type);
                    function.Task = this;
                    return function;
                }
            }
            throw new InvalidOperationException("Unknown screen: " + name);
        }

        /// <summary>
        /// Creates the screen, hands it its Data and its calling screen, shows it and returns how it
        /// ended; the screen is disposed afterwards.
        /// </summary>
        public FunctionResult Run(string name, IFunction initFunction, IDictionary data)
        {
            using (IFunction function = CreateFunction(name))
            {
                function.InitFunction = initFunction;
                foreach (DictionaryEntry param in data)
                {
                    function.Data[param.Key] = param.Value;
                }
                return function.Execute();
            }
        }
    }
}
