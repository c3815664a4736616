/*
 * Holds a named resource's bytes, its module and its visibility. Identity rests on Name and Module
 * only: Equals, CompareTo and the hash ignore Visibility and Value, and they accept any IResource,
 * not only this class. Value keeps the array it was given, with no copy.
 */
using System;

namespace Reflector.CodeModel.Memory
{
    public class EmbeddedResource : IEmbeddedResource
    {
        private IModule module;
        public IModule Module
        {
            get { return this.module; }
            set { this.module = value; }
        }

        private ResourceVisibility visibility;
        public ResourceVisibility Visibility
        {
            get { return this.visibility; }
            set { this.visibility = value; }
        }

        private string name;
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        private byte[] value;
        public byte[] Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        /// <summary>
        /// Orders by Name first and uses Module only to break ties. String CompareTo is
        /// culture-sensitive, while Equals below compares names ordinally.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is IResource)
            {
                IResource resource = (IResource) obj;
                int result = this.Name.CompareTo(resource.Name);
                if (result != 0)
                {
                    return result;
                }
                result = this.Module.CompareTo(resource.Module);
                if (result != 0)
                {
                    return result;
                }
                return 0;
            }
            // Anything that is not an IResource, including null, is rejected here rather than
            // ordered.
            throw new ArgumentException("Can only compare against IResources.", "obj");
        }

        public override bool Equals(object obj)
        {
            // Even a comparison with itself runs both checks, so Name and Module must be set.
            if (obj is IResource)
            {
                IResource resource = (IResource) obj;
                if (!this.Name.Equals(resource.Name))
                {
                    return false;
                }
                if (!this.Module.Equals(resource.Module))
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            return this.Name.GetHashCode();
        }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
