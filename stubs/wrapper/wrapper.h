/*
 * Stand-in for the Netstar exchange and its native client library Wrapper.dll.
 * Neither can be had; this library (built into bin/libWrapper.so) behaves as one exchange:
 * see stubs/wrapper/README.md.  This header holds the records handed to the managed side;
 * their C# twins are in 001_AdminAPI/src/Wrapper (DbExternalTypes.cs, dbwrapper.cs,
 * ExternalTypes.cs, ...).  All are packed to 4 bytes like the [StructLayout(Pack = 4)] twins;
 * a C# bool is a 4-byte BOOL, a C# string a char pointer.
 */
#ifndef WRAPPER_STANDIN_H
#define WRAPPER_STANDIN_H

#include <stdint.h>

/* One entry of DbResult.pBytes: a length, then the pointer at pointer alignment, as
   DbExternal.GetResult reads them (stride 2 * pointer size). */
typedef struct { int32_t Size; void *pData; } DbBytesEntry;

#pragma pack(push, 4)

typedef int32_t BOOL32;

/* ExternalData: a size and a pointer. */
typedef struct { int32_t Size; void *pData; } ExternalData;

typedef struct DbExternalTable {
	struct DbExternalTable *pNext;
	int32_t Id;
	const char *Name;
	BOOL32 ReadOnly;
	int32_t RecordSize;
	int32_t Storage;		/* EDbStorageType: 0 Nul, 1 Cfg, 2 Aoc */
} DbExternalTable;

typedef struct DbExternalColumn {
	struct DbExternalColumn *pNext;
	int32_t TableId;
	const char *Name;
	int32_t Order;
	int32_t Offset;
	int32_t Size;
	int32_t Type;			/* EDbExternalColumnType */
	int32_t Format;			/* EDbExternalColumnFormat */
	int32_t FormatParam;
	BOOL32 PrimaryKey;
	BOOL32 TimeCond;
	BOOL32 AutoFill;
	BOOL32 Secured;
	int32_t DefaultInt;
	const char *DefaultString;
	int32_t Group;
} DbExternalColumn;

typedef struct DbExternalRelation {
	struct DbExternalRelation *pNext;
	int32_t TableId;
	int32_t Offset;
	int32_t ParamOffset;	/* -1: plain relation */
	int32_t TableValues;	/* referenced table id, or ValuesId of the parametric items */
	BOOL32 Soft;
} DbExternalRelation;

typedef struct DbExternalRelParItem {
	struct DbExternalRelParItem *pNext;
	uint32_t ValuesId;
	int32_t ParamValue;
	int32_t ReferencedTableId;
	BOOL32 Soft;
} DbExternalRelParItem;

typedef struct DbExternalEnum {
	struct DbExternalEnum *pNext;
	uint32_t Id;
	int32_t Value;
	const char *Name;
} DbExternalEnum;

typedef struct DbExternalEBName {
	struct DbExternalEBName *pNext;
	uint32_t Id;
	const char *Name;
} DbExternalEBName;

typedef struct DbExternalBitField {
	struct DbExternalBitField *pNext;
	uint32_t Id;
	const char *Name;
	int32_t Lsb;
	int32_t NumBits;
	uint32_t Enum;
} DbExternalBitField;

/* DbResult (dbwrapper.cs) */
typedef struct {
	int32_t Event;
	int32_t Ref;
	int32_t UserRef;
	int32_t CommonInt;
	DbBytesEntry *pBytes;
	int32_t BytesCount;
	int32_t Tran;
	const char *pError;
	int32_t LastLogNr;
	int32_t LastPage;
	int32_t NumPages;
	const uint8_t *pGuid;
	DbExternalTable *pTables;
	DbExternalColumn *pColumns;
	DbExternalRelation *pRelations;
	DbExternalRelParItem *pRelParItems;
	void *pRelParNames;
	DbExternalEnum *pEnums;
	DbExternalEBName *pEnumsNames;
	DbExternalBitField *pBitFields;
	DbExternalEBName *pBitFieldsNames;
} DbResult;

#pragma pack(pop)

#endif
