/*
 * Describes one argument by name, type and description, with a default value left null by the
 * three-argument constructor.
 */
using System;

namespace IIntegration {
	public class ArgDescription {
		public string name, desc;
		public Type type;
		public object defvalue;
		public ArgDescription (string name, Type type, string desc) {
			this.name = name;
			this.type = type;
			this.desc = desc;
		}
		public ArgDescription (string name, Type type, string desc, object defvalue) : this (name, type, desc) {
			this.defvalue = defvalue;
		}
	}
}
