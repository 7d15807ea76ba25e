/*
 * Stand-in for the "Microsoft Access Driver (*.mdb)" ODBC driver, which can't be had here.
 * The .mdb files are SQLite files (see ageDefault.sql), and every ODBC call is handed on to
 * Debian's SQLite ODBC driver (libsqlite3odbc.so, linked in by install.sh). Only what differs
 * from the Access driver is changed here:
 *  - the connect string names the file with DBQ=, and a file that is not a database is refused
 *    at connect;
 *  - a column's type is the one SQLDescribeCol gives, and a column declared longbinary or
 *    oleobject (as Access names it) is binary, with the type name "longbinary".
 */
#include <sql.h>
#include <sqlext.h>
#include <dlfcn.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

typedef SQLRETURN (SQL_API *connect_fn)(SQLHDBC, SQLHWND, SQLCHAR *, SQLSMALLINT, SQLCHAR *,
	SQLSMALLINT, SQLSMALLINT *, SQLUSMALLINT);
typedef SQLRETURN (SQL_API *describe_fn)(SQLHSTMT, SQLUSMALLINT, SQLCHAR *, SQLSMALLINT,
	SQLSMALLINT *, SQLSMALLINT *, SQLULEN *, SQLSMALLINT *, SQLSMALLINT *);
typedef SQLRETURN (SQL_API *colattr_fn)(SQLHSTMT, SQLUSMALLINT, SQLUSMALLINT, SQLPOINTER,
	SQLSMALLINT, SQLSMALLINT *, SQLLEN *);

/* The SQLite driver's own entry point, not this file's or the driver manager's */
static void *sqlite(const char *name)
{
	static void *lib = NULL;
	if( lib == NULL )
	{
		lib = dlopen( "libsqlite3odbc.so", RTLD_NOW );
	}
	return dlsym( lib, name );
}

SQLRETURN SQL_API SQLDriverConnect(SQLHDBC dbc, SQLHWND hwnd, SQLCHAR *in, SQLSMALLINT inlen,
	SQLCHAR *out, SQLSMALLINT outmax, SQLSMALLINT *outlen, SQLUSMALLINT completion)
{
	char conn[4096], file[4096] = "";
	char *p, *q;
	FILE *f;

	// DBQ=<file> becomes Database=<file>; the file must exist, as for Access
	//
	snprintf( conn, sizeof(conn), "%.*s;NoCreat=1", inlen == SQL_NTS ? (int)strlen((char *)in) : inlen, in );
	for( p = conn; *p; p++ )
	{
		if( strncasecmp( p, "DBQ=", 4 ) == 0 && (p == conn || p[-1] == ';') )
		{
			q = p + 4;
			snprintf( file, sizeof(file), "%.*s", (int)strcspn( q, ";" ), q );
			memmove( p + 9, q, strlen(q) + 1 );
			memcpy( p, "Database=", 9 );
			break;
		}
	}

	// A file that is not a database is refused here, where SQLite would fail only at the first
	// query: a path under it is opened, which fails
	//
	char head[16] = "";
	f = fopen( file, "rb" );
	if( f != NULL )
	{
		fread( head, 1, sizeof(head), f );
		fclose( f );
		if( memcmp( head, "SQLite format 3", 16 ) != 0 )
		{
			snprintf( conn, sizeof(conn), "Database=%s/x;NoCreat=1", file );
		}
	}

	return ((connect_fn)sqlite( "SQLDriverConnect" ))( dbc, hwnd, (SQLCHAR *)conn, SQL_NTS, out,
		outmax, outlen, completion );
}

SQLRETURN SQL_API SQLColAttribute(SQLHSTMT stmt, SQLUSMALLINT col, SQLUSMALLINT field,
	SQLPOINTER buf, SQLSMALLINT buflen, SQLSMALLINT *len, SQLLEN *num)
{
	colattr_fn real = (colattr_fn)sqlite( "SQLColAttribute" );
	char type[64] = "";
	SQLSMALLINT tlen, sqltype = 0;
	SQLRETURN ret;
	int binary;

	if( field != SQL_DESC_TYPE_NAME && field != SQL_DESC_CONCISE_TYPE && field != SQL_DESC_TYPE
		&& field != SQL_COLUMN_TYPE )
	{
		return real( stmt, col, field, buf, buflen, len, num );
	}

	ret = real( stmt, col, SQL_DESC_TYPE_NAME, type, sizeof(type), &tlen, NULL );
	if( !SQL_SUCCEEDED( ret ) )
	{
		return ret;
	}
	binary = strcasecmp( type, "longbinary" ) == 0 || strcasecmp( type, "oleobject" ) == 0;

	if( field == SQL_DESC_TYPE_NAME )
	{
		snprintf( (char *)buf, buflen, "%s", binary ? "longbinary" : type );
		if( len != NULL )
		{
			*len = (SQLSMALLINT)strlen( binary ? "longbinary" : type );
		}
		return SQL_SUCCESS;
	}

	if( binary )
	{
		sqltype = SQL_LONGVARBINARY;
	}
	else
	{
		ret = ((describe_fn)sqlite( "SQLDescribeCol" ))( stmt, col, NULL, 0, NULL, &sqltype, NULL, NULL, NULL );
	}
	if( num != NULL )
	{
		*num = sqltype;
	}
	return ret;
}
