/*
 * Declares the TimeZoneStringsOnSetData no-argument callback type and enums for wizard navigation,
 * wizard buttons, destinations, address schemes and address defaults; none sets explicit values,
 * so each counts from 0.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;

using Wrapper;
using CommonUtils;

namespace AdminAPI {
public delegate void TimeZoneStringsOnSetData();
public enum	WizardAction  {Next, Previous, Goto};
public enum	CCDestType  {None, StdPar, Disabled, Address, Service};
public enum	CCAddressScheme  {None, Type, Default};
public enum	CCAddressDefault  {None, Default, Disabled, Preserve};
public enum	WizardButtons  {Cancel, NextCancel, PrevNext, PrevNextCancel, Finish, Max};
}
